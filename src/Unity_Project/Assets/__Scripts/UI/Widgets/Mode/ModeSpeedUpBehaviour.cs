/*
 * Shows the cooldown countdown inside the speed-up popup for the game entity whose GameMode
 * matches the popup's. It closes the popup when that entity's TimeRemaining is removed.
 */
using System;
using Sirenix.OdinInspector;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public sealed class ModeSpeedUpBehaviour : SerializedMonoBehaviour, IEventListener, IGameTimeRemainingListener, IGameTimeRemainingRemovedListener
{
    private const string TimeFormat = "{0:D2}:{1:D2}:{2:D2}";

    [SerializeField]
    private TextMeshProUGUI timerLabel = null;

    private UiEntity uiEntity;
    private Entitas.IGroup<GameEntity> gameModeGroup;
    private GameEntity modeEntity;

    public void CreateListeners(Entitas.IEntity entity)
    {
        uiEntity = (UiEntity)entity;
        gameModeGroup = Contexts.sharedInstance.game.GetGroup(GameMatcher.GameMode);
        modeEntity = Array.Find(gameModeGroup.GetEntities(), m => m.gameMode.value == uiEntity.gameMode.value);
        
        // With no matching mode, nothing is subscribed and DestroyListeners returns early as well.
        if(modeEntity == null)
        {
            return;
        }

        modeEntity.AddGameTimeRemainingListener(this);
        modeEntity.AddGameTimeRemainingRemovedListener(this);
        if (modeEntity.hasTimeRemaining)
        {
            OnTimeRemaining(modeEntity, modeEntity.timeRemaining.value);
        }
    }

    public void DestroyListeners()
    {
        if (modeEntity == null)
        {
            return;
        }
        
        modeEntity.RemoveGameTimeRemainingListener(this);
        modeEntity.RemoveGameTimeRemainingRemovedListener(this);
    }

    public void OnTimeRemaining(GameEntity entity, float value)
    {
        var span = TimeSpan.FromSeconds(value);
        
        // Uses total hours, so long cooldowns keep counting past a day: 3725 s shows "01:02:05"
        // and 90000 s shows "25:00:00".
        timerLabel.text = string.Format(TimeFormat, (int)span.TotalHours, span.Minutes, span.Seconds);
    }

    public void OnTimeRemainingRemoved(GameEntity entity)
    {
        // Removing TimeRemaining ends the cooldown, so the popup has nothing left to speed up and
        // destroys itself.
        uiEntity.isDestroyed = true;
    }
}
