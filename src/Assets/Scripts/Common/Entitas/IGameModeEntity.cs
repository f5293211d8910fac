/*
 * Entity contract for a game-mode component holding a GameMode value, with add, replace and
 * remove.
 */
using UnityEngine;

public interface IGameModeEntity {
    GameModeComponent gameMode { get; }
    bool hasGameMode { get; }
    void AddGameMode(GameMode newValue);
    void ReplaceGameMode(GameMode newValue);
    void RemoveGameMode();
}
