/*
 * Speed-up popup that lets the player skip a mode's cooldown by watching an ad or paying gems. It
 * binds to the game entity whose GameMode matches the popup's own GameMode, and wires nothing if
 * none matches. The ad button is shown only while no ad attempt is recorded for the mode. An ad
 * click locks both buttons and waits for AdsResult. Success counts the attempt, starts the game
 * and closes the popup and mode UI. Paying with gems deducts the price and starts directly, and a
 * shortfall opens the mini bank for the missing amount.
 */
using System;
using System.Collections.Generic;
using Sirenix.OdinInspector;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public sealed class ModeSelectSpeedUpBehaviour : MonoBehaviour, IEventListener, IGameAdsResultListener
{
    /// <summary>
    /// Prefix for the analytics placement; the mode name in lower case is appended, so
    /// GameMode.Boss gives "mode_select_boss".
    /// </summary>
    private const string ModeSelectEventPlacement = "mode_select_";

    [SerializeField] 
    [Required]
    private Button adsButton = null;
    [SerializeField]
    [Required]
    private Button gemsButton = null;
    [SerializeField]
    [Required]
    private TextMeshProUGUI gemsLabel = null;

    private MetaContext metaContext;
    private AnalyticsService analyticsService;
    private GameService gameService;
    private InternetService internetService;
    private AdsService adsService;
    private BankService bankService;
    private GameEntity modeEntity;
    private UiEntity uiEntity;
    private Entitas.IGroup<GameEntity> gameModeGroup;

    private void Awake()
    {
        metaContext = Contexts.sharedInstance.meta;
        gameService = Services.sharedInstance.GameService;
        internetService = Services.sharedInstance.InternetService;
        adsService = Services.sharedInstance.AdsService;
        bankService = Services.sharedInstance.BankService;
    }

    private int GetGemsPrice()
    {
        // Boss costs 10 gems; any other mode costs 0, so the gem path goes through whenever the
        // balance is not negative.
        int count = 0;
        switch (modeEntity.gameMode.value)
        {
            case GameMode.Boss:
                count = 10;
                break;
            default:
                break;
        }
        return count;
    }

    private void CreateAnalyticsBossSecondTryEntity(BossActivationType activationType)
    {
        // Logs only when a boss level is recorded as failed and has exactly one try; for example
        // FailedBossLevel 3 with a try count of 1 creates the entity.
        if (gameService.FailedBossLevel != 0 && gameService.TryCountForBossLevel(gameService.FailedBossLevel) == 1)
        {
            var analyticsEntity = analyticsService.CreateAnalyticsEntity();
            analyticsEntity.AddBossActivationType(activationType);
        }
    }

    public void CreateListeners(Entitas.IEntity entity)
    {
        uiEntity = (UiEntity)entity;

        gameModeGroup = Contexts.sharedInstance.game.GetGroup(GameMatcher.GameMode);
        // Array.Find returns null when no game entity carries the popup's mode, which the check
        // below handles.
        modeEntity = Array.Find(gameModeGroup.GetEntities(), m => m.gameMode.value == uiEntity.gameMode.value);
        
        if(modeEntity == null)
        {
            return;
        }
        
        var adsAttemptsCount = gameService.GetCooldownModeAttemptsForAdsCount(modeEntity.gameMode.value);
        // The ad option appears only while the recorded attempt count is below 1, so it can be
        // used once per mode.
        if (adsAttemptsCount < 1)
        {
            adsButton.gameObject.SetActive(true);
            adsButton.onClick.AddListener(AdsButton_OnClick);
        }
        else
        {
            adsButton.gameObject.SetActive(false);
        }
        
        gemsButton.onClick.AddListener(GemsButton_OnClick);
        gemsLabel.text = $"{GetGemsPrice()}";

        // Set here, after the early return; the handlers that use it are only registered once a
        // mode entity has been found.
        analyticsService = Services.sharedInstance.AnalyticsService;
    }

    public void DestroyListeners()
    {
        // Mirrors the early return in CreateListeners, where no button listeners were added.
        if(modeEntity == null)
        {
            return;
        }

        adsButton.onClick.RemoveListener(AdsButton_OnClick);
        gemsButton.onClick.RemoveListener(GemsButton_OnClick);
    }

    public void OnAdsResult(GameEntity entity, AdsResultComponent.Type value)
    {
        // Consumes the result so a later ad request starts without a leftover value.
        entity.RemoveAdsResult();

        // Both buttons are unlocked again for every outcome, including a failed or skipped ad.
        adsButton.interactable = true;
        gemsButton.interactable = true;
        modeEntity.RemoveGameAdsResultListener(this);

        if (value != AdsResultComponent.Type.Success)
        {
            return;
        }

        var mode = modeEntity.gameMode.value;

        // Counts this ad use; going from 0 to 1 hides the ad button the next time the popup opens.
        var attemptsCount = gameService.GetCooldownModeAttemptsForAdsCount(mode) + 1;
        gameService.SetCooldownModeAttemptsForAdsCount(mode, attemptsCount);

        gameService.StartGame(mode);
        CreateAnalyticsBossSecondTryEntity(BossActivationType.Video);

        uiEntity.isDestroyed = true;

        if (modeEntity.hasUiHandler)
        {
            modeEntity.uiHandler.handler.isDestroyed = true;
        }
    }

    private void AdsButton_OnClick()
    {
        adsButton.interactable = false;
        gemsButton.interactable = false;

        modeEntity.AddGameAdsResultListener(this);
        modeEntity.isAdsRequested = true;
    }

    private void GemsButton_OnClick()
    {
        var price = GetGemsPrice();
        var currentAmount = metaContext.gemsEntity.integer.value;

        if (currentAmount >= price)
        {
            metaContext.gemsEntity.ReplaceInteger(currentAmount - price);
            metaContext.gemsEntity.AddCurrencyAnalyticsSpend(price, ContentClassType.Car, string.Empty, CurrencySpendType.SecondBoss);

            gameService.StartGame(modeEntity.gameMode.value);
            CreateAnalyticsBossSecondTryEntity(BossActivationType.Gems);

            uiEntity.isDestroyed = true;
            
            if (modeEntity.hasUiHandler)
            {
                modeEntity.uiHandler.handler.isDestroyed = true;
            }
        }
        else
        {
            // Opens the mini bank for the shortfall only; a balance of 4 against a price of 10
            // requests 6.
            bankService.CreateMiniBank(CurrencyType.Gem, price - currentAmount);

            Services.sharedInstance.AnalyticsService.CreateFirebaseEvent(
                "minibank_enter",
                new Dictionary<string, object>()
                {
                    { "placement", $"{ModeSelectEventPlacement}{modeEntity.gameMode.value.ToString().ToLower()}" },
                    { "currency_type", CurrencyType.Gem }
                }
            );
        }
    }
}
