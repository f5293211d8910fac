using UnityEngine;

/// <summary>
/// Callback OnAnyLeagueLink, whose single parameter is the LeagueEntity.
/// </summary>
public interface IAnyLeagueLinkListener {
    void OnAnyLeagueLink(LeagueEntity entity);
}
