using UnityEngine;

/// <summary>
/// Callback OnLeagueValue, giving a LeagueEntity and two ints, actual and range.
/// </summary>
public interface ILeagueValueListener {
    void OnLeagueValue(LeagueEntity entity, int actual, int range);
}
