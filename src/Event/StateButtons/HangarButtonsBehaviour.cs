/*
 * Handles the hangar buttons: most of them switch the shared game state, open popups by creating
 * UI entities, or send analytics events. Awake caches the contexts, a group of game mode entities
 * and the services the other methods use, so it must run first. prevGameState links
 * SetHangarCarsState, which records HangarMain when cars are opened from the main screen, to
 * HangarEnterCarEvent, which uses that record to send the car-click entry event once. Several
 * handlers also call QuadeRenMgr methods with empty callbacks.
 */
using System.Collections.Generic;
using Entitas;
using QuadeRen;
using UnityEngine;

public sealed class HangarButtonsBehaviour : MonoBehaviour
{
    private StatsContext statsContext;
    private GameContext  gameContext;
    private UiContext    uiContext;

    /// <summary>
    /// Game entities that have a game mode component; ShowPopupSelectMode iterates this group to
    /// attach each mode to the popup.
    /// </summary>
    private IGroup<GameEntity> gameModeGroup;

    private AnalyticsService analyticsService;
    private GameService      gameService;
    private ITimeService     timeService;
    private InternetService  internetService;

    /// <summary>
    /// Starts as None, and holds HangarMain only between entering cars from the main screen and the
    /// car entry event.
    /// </summary>
    private GameState prevGameState;
    
    private void Awake()
    {
        statsContext    = Contexts.sharedInstance.stats;
        gameContext     = Contexts.sharedInstance.game;
        uiContext       = Contexts.sharedInstance.ui;
        gameModeGroup   = gameContext.GetGroup(GameMatcher.GameMode);

        analyticsService    = Services.sharedInstance.AnalyticsService;
        gameService         = Services.sharedInstance.GameService;
        timeService         = Services.sharedInstance.TimeService;
        internetService     = Services.sharedInstance.InternetService;

        prevGameState = GameState.None;
    }

    public void SetHangarMainState()
    {
        // Each state setter returns early when the game is already in its target state, so the
        // state component is not replaced again and its change listeners do not fire twice.
        if (gameContext.gameState.state == GameState.HangarMain)
        {
            return;
        }

        // Returning from the Result screen is the one case that asks the rate service for its
        // popup before switching.
        if (gameContext.gameState.state == GameState.Result)
        {
            Services.sharedInstance.RateService.ShowRateUsPopupAfterFirstPlace();
        }
        gameContext.ReplaceGameState(GameState.HangarMain);
    }

    public void SetHangarCardsState()
    {
        if (gameContext.gameState.state == GameState.HangarCards)
        {
            return;
        }

        gameContext.ReplaceGameState(GameState.HangarCards);
    }

    public void SetHangarCarsState()
    {
        if (gameContext.gameState.state == GameState.HangarCars)
        {
            return;
        }

        // Only entries from HangarMain are recorded; entering cars from any other state leaves
        // prevGameState as it was.
        if (gameContext.gameState.state == GameState.HangarMain)
        {
            prevGameState = gameContext.gameState.state;
        }
        gameContext.ReplaceGameState(GameState.HangarCars);
    }

    public void SetHangarCarsDustingState()
    {
        if (Contexts.sharedInstance.game.gameState.state == GameState.HangarCarsDusting)
        {
            return;
        }

        Contexts.sharedInstance.game.ReplaceGameState(GameState.HangarCarsDusting);
    }

    public void SetLeaguesState()
    {
        if (gameContext.gameState.state == GameState.League)
        {
            return;
        }
        
        gameContext.ReplaceGameState(GameState.League);
    }

    public void ShowPopupSelectMode()
    {
        // During the tutorial the popup is skipped and a Default game starts at once.
        if (gameContext.hasTutorial)
        {
            gameService.StartGame(GameMode.Default);
            return;
        }
        
        // With no Redundant entities in the shell context the normal mode selection popup opens;
        // otherwise the locked variant is shown.
        if (Contexts.sharedInstance.shell.GetGroup(ShellMatcher.Redundant).GetEntities().Length == 0)
        {
            // The components describe the popup: its type, the prefab from the asset table, the UI
            // root as parent with worldPositionStays false, background blur and a pooled view.
            UiEntity modeSelectPopupEntity = uiContext.CreateEntity();
            modeSelectPopupEntity.AddPopup(PopupType.ModeSelect);
            modeSelectPopupEntity.AddAsset(Data.Assets.popups[PopupType.ModeSelect].popup);
            modeSelectPopupEntity.AddParent(GameController.Instance.UiRoot, false);
            modeSelectPopupEntity.isBlur = true;
            modeSelectPopupEntity.isPoolView = true;
            
            foreach (GameEntity gameModeEntity in gameModeGroup)
            {
                gameService.IsCooldownMode(gameModeEntity.gameMode.value);
                // Each mode entity receives its own asset and the popup as its UI handler, which
                // ties the mode views to this popup entity.
                gameModeEntity.AddAsset(Data.Assets.gameModes[gameModeEntity.gameMode.value]);
                gameModeEntity.AddUiHandler(modeSelectPopupEntity);
                gameModeEntity.isPoolView = true;
            }
        }
        else
        {
            // The locked popup gets no pooled view and no mode entities attached.
            UiEntity modeSelectLockedPopupEntity = uiContext.CreateEntity();
            modeSelectLockedPopupEntity.AddPopup(PopupType.ModeSelectLocked);
            modeSelectLockedPopupEntity.AddAsset(Data.Assets.popups[PopupType.ModeSelectLocked].popup);
            modeSelectLockedPopupEntity.AddParent(GameController.Instance.UiRoot, false);
            modeSelectLockedPopupEntity.isBlur = true;
        }
        // Runs after either branch, but not on the tutorial path, which has already returned.
        QuadeRenMgr.showAD("intervalstart", (status) => { });
    }

    public void ShowBank()
    {
        // Opens the shop on its chest tab, logs the shop entry, then calls the interval trigger.
        gameContext.ReplaceGameState(GameState.Shop);
        uiContext.ReplaceShopScreenType(ShopType.Chest);
        analyticsService.CreateFirebaseEvent("shop_enter", null);
        QuadeRenMgr.showTriggerCDAD("intervalpanel", (status) => { });
    }

    public void ShowCollection()
    {
        gameContext.ReplaceGameState(GameState.Collection);
        // Collection entry is logged with the main tab as the selected tab.
        analyticsService.CreateFirebaseEvent("collect_enter", new Dictionary<string, object>()
        {
            {
                "switch_tab", "main"
            }
        });
        QuadeRenMgr.showTriggerCDAD("intervalpanel", (status) => { });

    }

    public void ShowClans()
    {
        // Only logs the entry and makes the interval call; the game state does not change.
        analyticsService.CreateFirebaseEvent("clans_enter", null);
        QuadeRenMgr.showTriggerCDAD("intervalpanel", (status) => { });

    }

    public void ShowSettings()
    {
        // Same popup setup as the mode selection popup, here for Settings.
        UiEntity modeSettingsPopupEntity = uiContext.CreateEntity();
        modeSettingsPopupEntity.AddPopup(PopupType.Settings);
        modeSettingsPopupEntity.AddAsset(Data.Assets.popups[PopupType.Settings].popup);
        modeSettingsPopupEntity.AddParent(GameController.Instance.UiRoot, false);
        modeSettingsPopupEntity.isBlur = true;
        modeSettingsPopupEntity.isPoolView = true;
        analyticsService.CreateFirebaseEvent("settings_open",
                                             null);
        QuadeRenMgr.showTriggerCDAD("intervalpanel", (status) => { });


    }

    public void HangarEnterButtonEvent()
    {
        analyticsService.CreateFirebaseEvent("hangar_enter",
                                             new Dictionary<string, object>
                                             {
                                                     {
                                                             "activation_type",
                                                             "click_button"
                                                     }
                                             });

        // The main tab event accompanies every button entry into the hangar.
        HangarTabMainEvent();
        // In the tutorial, the extra event is logged only when exactly two chests have been
        // opened.
        if (gameContext.hasTutorial && statsContext.openedChestsEntity.integer.value == 2)
        {
            analyticsService.CreateFirebaseEvent("tutorial_3_click_garage", null);
        }
    }

    public void HangarEnterCarEvent()
    {
        // Sends the car-click entry only when cars were opened from the main screen. Setting
        // prevGameState to HangarCars afterwards blocks a repeat until SetHangarCarsState records
        // HangarMain again.
        if (prevGameState == GameState.HangarMain)
        {
            analyticsService.CreateFirebaseEvent("hangar_enter",
                                                 new Dictionary<string, object>
                                                 {
                                                         {
                                                                 "activation_type",
                                                                 "click_car"
                                                         }
                                                 });

            HangarTabMainEvent();
            prevGameState = GameState.HangarCars;
        }
    }

    public void HangarTabCarEvent()
    {
        analyticsService.CreateFirebaseEvent("hangar_tab",
                                             new Dictionary<string, object>
                                             {
                                                     {
                                                             "activation_type",
                                                             "cars"
                                                     }
                                             });
    }

    public void HangarTabCardEvent()
    {
        analyticsService.CreateFirebaseEvent("hangar_tab",
                                             new Dictionary<string, object>
                                             {
                                                     {
                                                             "activation_type",
                                                             "cards"
                                                     }
                                             });
    }

    public void CreateLeagueButtonEventEntity()
    {
        // League entry is recorded as an analytics entity with a LeagueTypeEnter component rather
        // than a direct event; the two methods differ only in the enter type.
        analyticsService.CreateAnalyticsEntity().AddLeagueTypeEnter(LeagueEnterType.ButtonLeague);
    }

    public void CreateLeagueSelectModeEventEntity()
    {
        analyticsService.CreateAnalyticsEntity().AddLeagueTypeEnter(LeagueEnterType.SelectMode);
    }

    private void HangarTabMainEvent()
    {
        analyticsService.CreateFirebaseEvent("hangar_tab",
                                             new Dictionary<string, object>
                                             {
                                                     {
                                                             "activation_type",
                                                             "main"
                                                     }
                                             });
    }
}
