/*
 * Shows the boss chest icon and switches between the default and reward roots depending on whether
 * Data.Bot reports a boss reward as available. This is checked at bind time and on each GameMode
 * change.
 */
using System;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.UI;

using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public sealed class BossModeRewardBehaviour : SerializedMonoBehaviour, IEventListener, IGameGameModeListener
{
    [SerializeField]
    private GameObject defaultRoot = null;
    [SerializeField]
    private GameObject rewardRoot = null;
    [SerializeField]
    private Image chest = null;

    private GameEntity modeEntity;

    public void CreateListeners(Entitas.IEntity entity)
    {
        var chestGiverData = Data.Chests.GetChestGiverData(Data.Bot.bossChestGiverId);
        var chestIcon = Data.Chests.GetChestIcon(chestGiverData.chestType);
        chest.sprite = chestIcon;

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
    /// Exactly one of the two roots is active at any time; the mode value itself is not used for
    /// the decision.
    /// </summary>
    public void OnGameMode(GameEntity entity, GameMode value)
    {
        var showReward = Data.Bot.IsBossRewardAvailable;
        defaultRoot.SetActive(!showReward);
        rewardRoot.SetActive(showReward);
    }

    /// <summary>
    /// Only delegates to Data.Bot; the roots are not toggled here and change on the next GameMode
    /// event.
    /// </summary>
    public void ClaimReward()
    {
        Data.Bot.ClaimBossReward();
    }
}
