/*
 * Entity contract for a league component carrying one int, with add, replace and remove.
 */
using UnityEngine;

public interface ILeagueEntity {
    LeagueComponent league { get; }
    bool hasLeague { get; }
    void AddLeague(int newValue);
    void ReplaceLeague(int newValue);
    void RemoveLeague();
}
