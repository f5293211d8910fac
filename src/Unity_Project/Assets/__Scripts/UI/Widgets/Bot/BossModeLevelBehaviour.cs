/*
 * Writes the current boss level from Data.Bot into every configured label, refreshing at bind time
 * (when a GameMode is already present) and whenever the mode entity's GameMode changes.
 */
using System;
using Sirenix.OdinInspector;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

using Random = UnityEngine.Random;

public sealed class BossModeLevelBehaviour : SerializedMonoBehaviour, IEventListener, IGameGameModeListener
{
    [SerializeField]
    private TextMeshProUGUI[] bossLevels = null;

    private GameEntity modeEntity;

    public void CreateListeners(Entitas.IEntity entity)
    {
        modeEntity = (GameEntity)entity;
        modeEntity.AddGameGameModeListener(this);
        if (modeEntity.hasGameMode)
        {
            OnGameMode(modeEntity, modeEntity.gameMode.value);
        }
    }

    public void DestroyListeners()
    {
        modeEntity.RemoveGameGameModeListener(this);
    }

    /// <summary>
    /// The mode value passed in is not read; the event only acts as a refresh trigger for the boss
    /// level.
    /// </summary>
    public void OnGameMode(GameEntity entity, GameMode value)
    {
        var bossLevel = Data.Bot.CurrentBossLevel;
        foreach (var label in bossLevels)
        {
            label.text = $"头目 lvl {bossLevel}";
        }
    }
}
