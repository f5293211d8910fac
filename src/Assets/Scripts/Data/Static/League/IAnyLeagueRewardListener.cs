using UnityEngine;

/// <summary>
/// Callback OnAnyLeagueReward, giving a LeagueEntity, a LeagueLink and a LeagueEntity handler.
/// </summary>
public interface IAnyLeagueRewardListener {
    void OnAnyLeagueReward(LeagueEntity entity, LeagueLink link, LeagueEntity handler);
}
