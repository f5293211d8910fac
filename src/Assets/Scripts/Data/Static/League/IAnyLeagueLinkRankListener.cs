using UnityEngine;

/// <summary>
/// Callback OnAnyLeagueLinkRank, whose single parameter is the LeagueEntity.
/// </summary>
public interface IAnyLeagueLinkRankListener {
    void OnAnyLeagueLinkRank(LeagueEntity entity);
}
