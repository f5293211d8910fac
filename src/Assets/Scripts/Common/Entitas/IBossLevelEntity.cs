/*
 * Entity contract for a boss-level component carrying one int, with add, replace and remove.
 */
using UnityEngine;

public interface IBossLevelEntity {
    BossLevelComponent bossLevel { get; }
    bool hasBossLevel { get; }
    void AddBossLevel(int newValue);
    void ReplaceBossLevel(int newValue);
    void RemoveBossLevel();
}
