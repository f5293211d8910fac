using UnityEngine;

/// <summary>
/// Callback OnParent, giving a LeagueEntity, a Transform and a worldPositionStays flag.
/// </summary>
public interface ILeagueParentListener {
    void OnParent(LeagueEntity entity, Transform value, bool worldPositionStays);
}
