/*
 * Drives a mode's play button. TryPlayMode requires internet for simulated multiplayer modes.
 * Cooldown modes go through server time validation: the entity is flagged and this class
 * subscribes to the result. Other modes start immediately and close the owning UI. On a successful
 * validation with no cooldown running, the game starts, the UI closes, and the mode is locked
 * until server time plus its cooldown. If a cooldown is still running, a speed-up popup opens
 * instead. A failed validation shows the no-internet popup. Listener registration happens per
 * request, so CreateListeners and DestroyListeners only cache references.
 */
using System;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.UI;

using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public sealed class ModeButtonBehaviour : SerializedMonoBehaviour, IEventListener, IGameTimeValidationRequestedRemovedListener, IGameTimeValidationStatusListener
{
    private GameEntity modeEntity;
    private GameService gameService;
    private InternetService internetService;
    private TimeValidationService timeValidationService;

    public void CreateListeners(Entitas.IEntity entity)
    {
        modeEntity = (GameEntity)entity;

        gameService = Services.sharedInstance.GameService;
        internetService = Services.sharedInstance.InternetService;
        timeValidationService = Services.sharedInstance.TimeValidationService;
    }

    public void DestroyListeners()
    {

    }

    /// <summary>
    /// If the request flag is removed before a status arrives, both subscriptions are dropped so a
    /// stale result is not handled.
    /// </summary>
    public void OnTimeValidationRequestedRemoved(GameEntity entity)
    {
        entity.RemoveGameTimeValidationRequestedRemovedListener(this);
        entity.RemoveGameTimeValidationStatusListener(this);
    }

    public void OnTimeValidationStatus(GameEntity entity, TimeValidationStatus status)
    {
        // Clears the request flag and the status so the next TryPlayMode starts a fresh
        // validation.
        entity.isTimeValidationRequested = false;
        entity.RemoveTimeValidationStatus();
        entity.RemoveGameTimeValidationRequestedRemovedListener(this);
        entity.RemoveGameTimeValidationStatusListener(this);

        if (status == TimeValidationStatus.Success)
        {
            if (!entity.hasTimeRemaining)
            {
                var gameMode = modeEntity.gameMode.value;
                gameService.StartGame(gameMode);
                if (modeEntity.hasUiHandler)
                {
                    modeEntity.uiHandler.handler.isDestroyed = true;
                }

                var cd = gameService.GetModeCooldown(gameMode);
                // The unlock time is server time plus cooldown (for example 1000 + 3600 = 4600 in
                // the timestamp's units), and TimeRemaining starts at the same cooldown.
                gameService.SetModeUnlockTimestamp(gameMode, timeValidationService.ServerTimestamp() + cd);
                modeEntity.AddTimeRemaining(cd);
            }
            else
            {
                var context = Contexts.sharedInstance.ui;
                var popup = context.CreateEntity();

                popup.AddPopup(PopupType.ModeSelectSpeedUp);
                popup.AddAsset(Data.Assets.popups[PopupType.ModeSelectSpeedUp].popup);
                // The popup carries the mode so the speed-up popup can find the matching game
                // entity, and it is parented under the UI root with blur enabled.
                popup.AddParent(SingletonMonoBehaviour<GameController>.Instance.UiRoot, false);
                popup.isBlur = true;
                popup.AddGameMode(modeEntity.gameMode.value);
            }
        }
        else
        {
            internetService.ShowNoInternetPopup();
        }
    }

    public void TryPlayMode()
    {
        var mode = modeEntity.gameMode.value;
        // Internet is only required for simulated multiplayer modes; every other mode passes this
        // check offline.
        if (!gameService.IsSimulatedMultiplayerMode(mode) || internetService.IsInternetAvailable)
        {
            var isValidationRequired = gameService.IsCooldownMode(mode);
            if (isValidationRequired)
            {
                // Skips the request while a validation listener is still attached, so repeated
                // taps do not stack subscriptions.
                if (!modeEntity.hasGameTimeValidationStatusListener)
                {
                    modeEntity.isTimeValidationRequested = true;
                    modeEntity.AddGameTimeValidationRequestedRemovedListener(this);
                    modeEntity.AddGameTimeValidationStatusListener(this);
                }
            }
            else
            {
                gameService.StartGame(mode);
                if (modeEntity.hasUiHandler)
                {
                    modeEntity.uiHandler.handler.isDestroyed = true;
                }
            }
        }
        else
        {
            internetService.ShowNoInternetPopup();
        }
    }

    public void ClosePopup()
    {
        if (modeEntity.hasUiHandler)
        {
            modeEntity.uiHandler.handler.isDestroyed = true;
        }
    }
}
