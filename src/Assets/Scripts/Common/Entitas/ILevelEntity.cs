/*
 * Entity contract for a level component carrying one int, with add, replace and remove.
 */
using UnityEngine;

public interface ILevelEntity {
    LevelComponent level { get; }
    bool hasLevel { get; }
    void AddLevel(int newValue);
    void ReplaceLevel(int newValue);
    void RemoveLevel();
}
