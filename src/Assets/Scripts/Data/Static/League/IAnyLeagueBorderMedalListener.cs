using UnityEngine;

/// <summary>
/// Callback OnAnyLeagueBorderMedal, giving a LeagueEntity and another LeagueEntity as handler.
/// </summary>
public interface IAnyLeagueBorderMedalListener {
    void OnAnyLeagueBorderMedal(LeagueEntity entity, LeagueEntity handler);
}
