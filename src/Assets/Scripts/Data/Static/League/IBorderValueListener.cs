using UnityEngine;

/// <summary>
/// Callback OnBorderValue, giving a LeagueEntity and an int value.
/// </summary>
public interface IBorderValueListener {
    void OnBorderValue(LeagueEntity entity, int value);
}
