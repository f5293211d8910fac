/*
 * Entity contract for a ghost component holding a GhostAbilityInfo asset, with add, replace and
 * remove.
 */
using UnityEngine;

public interface IGhostEntity {
    GhostComponent ghost { get; }
    bool hasGhost { get; }
    void AddGhost(GhostAbilityInfo newInfo);
    void ReplaceGhost(GhostAbilityInfo newInfo);
    void RemoveGhost();
}
