using UnityEngine;

/// <summary>
/// Callback OnBorderLevel, giving a LeagueEntity and an int level.
/// </summary>
public interface IBorderLevelListener {
    void OnBorderLevel(LeagueEntity entity, int level);
}
