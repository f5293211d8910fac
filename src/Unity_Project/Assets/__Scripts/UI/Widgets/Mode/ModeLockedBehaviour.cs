/*
 * Shows a mode as locked or unlocked based on the rank link Data.Rank returns for it. On each
 * GameMode change, a ModeLocked component holding the required rank is written, then removed again
 * if the mode is unlocked. The locked and removed callbacks are therefore what actually switch the
 * roots and set the label.
 */
using System;
using Sirenix.OdinInspector;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public sealed class ModeLockedBehaviour : SerializedMonoBehaviour, IEventListener, IGameModeLockedListener, IGameModeLockedRemovedListener, IGameGameModeListener
{
    [SerializeField] 
    private GameObject lockedRoot = null;
    [SerializeField] 
    private GameObject unlockedRoot = null;
    [SerializeField] 
    private TextMeshProUGUI lockedLabel = null;

    private GameEntity modeEntity;

    public void CreateListeners(Entitas.IEntity entity)
    {
        modeEntity = (GameEntity)entity;
        modeEntity.AddGameModeLockedListener(this);
        modeEntity.AddGameModeLockedRemovedListener(this);
        modeEntity.AddGameGameModeListener(this);

        if (modeEntity.hasGameMode)
        {
            OnGameMode(modeEntity, modeEntity.gameMode.value);
        }
    }

    public void DestroyListeners()
    {
        modeEntity.RemoveGameModeLockedListener(this);
        modeEntity.RemoveGameModeLockedRemovedListener(this);
        modeEntity.RemoveGameGameModeListener(this);
    }

    public void OnGameMode(GameEntity entity, GameMode value)
    {
        var leagueLink = Data.Rank.GetLinkForGameMode(value);

        // A mode with no rank link counts as unlocked.
        var isUnlocked = leagueLink == null || leagueLink.IsAchieved;

        var rank = leagueLink == null ? 0 : leagueLink.actualValue;
        // Replacing before a possible removal ensures the removed callback fires even when the
        // entity had no ModeLocked yet, so an unlocked mode always ends with the unlocked root
        // shown.
        modeEntity.ReplaceGameModeLocked(rank);

        if (isUnlocked)
        {
            modeEntity.RemoveGameModeLocked();
        }
    }

    public void OnGameModeLocked(GameEntity entity, int rank)
    {
        lockedRoot.SetActive(true);
        unlockedRoot.SetActive(false);
        // Puts the required rank into the label; a link whose actualValue is 5 shows that 5.
        lockedLabel.text = $"达到 {rank}";
    }

    public void OnGameModeLockedRemoved(GameEntity entity)
    {
        lockedRoot.SetActive(false);
        unlockedRoot.SetActive(true);
    }
}
