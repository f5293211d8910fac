/*
 * Shows rewarded videos and reports the outcome on every entity that requested one, across the
 * meta, game and shop contexts. ShowVideo marks the UI as loading and starts the video. The ad
 * callback then runs the show handler before the finish handler, and that order matters because
 * the show handler saves the game state that the finish handler restores for screen analytics. The
 * show handler also logs a placement for each requester and mutes sound. The finish handler
 * replaces each request flag with a watched or skipped result, clears the loading entity and
 * unmutes.
 */
using System.Collections.Generic;
using QuadeRen;

public sealed class AdsService : Service
{
	/// <summary>
	/// Merges the three AdsRequested groups so that one loop covers requesters in any context.
	/// </summary>
	readonly MultiContextGroup<IAdsEntity> adsRequestedEntities;
	readonly List<IAdsEntity> entitiesBuffer;
	readonly GameContext gameContext;
    readonly AnalyticsService analyticsService;
	/// <summary>
	/// Holds the state seen when a video began, so the finish handler can report the right screen
	/// class; it is reset to None after each video.
	/// </summary>
	GameState beforeVideoGameState;
	SoundMuter muter;

	public AdsService(Contexts contexts, AnalyticsService analyticsService)
		: base(contexts)
	{
		LLIronSourceManager.SetUserConsent(true);
		LLIronSourceManager.Initialize();
		LLIronSourceManager.OnIronSourceVideoShow += OnIronSourceVideoShow;
		LLIronSourceManager.OnIronSourceVideoFinish += OnIronSourceVideoFinish;
		LLIronSourceManager.OnIronSourceVideoClicked += OnIronSourceVideoClicked;
		adsRequestedEntities = new MultiContextGroup<IAdsEntity>();
		adsRequestedEntities.Add(contexts.meta.GetGroup(MetaMatcher.AdsRequested));
		adsRequestedEntities.Add(contexts.game.GetGroup(GameMatcher.AdsRequested));
		adsRequestedEntities.Add(contexts.shop.GetGroup(ShopMatcher.AdsRequested));
		entitiesBuffer = new List<IAdsEntity>();
		gameContext = contexts.game;
        this.analyticsService = analyticsService;
		beforeVideoGameState = GameState.None;
		muter = new SoundMuter(Contexts.sharedInstance);
	}

    public void OnDestroy()
	{
		LLIronSourceManager.OnIronSourceVideoShow -= OnIronSourceVideoShow;
		LLIronSourceManager.OnIronSourceVideoFinish -= OnIronSourceVideoFinish;
		LLIronSourceManager.OnIronSourceVideoClicked -= OnIronSourceVideoClicked;
	}

	public bool IsVideoAvailable()
	{
		return LLIronSourceManager.IsVideoAvailable;
	}

	public void ShowVideo()
	{
		contexts.ui.isLoading = true;
		LLIronSourceManager.ShowVideo();
        QuadeRen.QuadeRenMgr.showAD("videoeverything", status => {
            // Status 0 counts as watched; any other status still reports the video as shown, then
            // as skipped.
            if(status == 0)
            {
                OnIronSourceVideoShow(true);
                OnIronSourceVideoFinish(true);
            }
            else
            {
                OnIronSourceVideoShow(true);
                OnIronSourceVideoFinish(false);
            }
        });
	}

	public void ShowNoVideoAvailablePopup()
	{
		var popupEntity = Contexts.sharedInstance.ui.CreateEntity();
		popupEntity.AddPopup(PopupType.Message);
		popupEntity.AddAsset(Data.Assets.popups[PopupType.Message].popup);
		popupEntity.AddText("No video available");
		popupEntity.AddParent(SingletonMonoBehaviour<GameController>.Instance.UiRoot, false);
		popupEntity.isBlur = true;
	}

	void OnIronSourceVideoShow(bool isShowing)
	{
		if(!isShowing)
			return;
		
		foreach(var entity in adsRequestedEntities.GetEntities(entitiesBuffer))
		{
			// Placement stays empty unless the requester is a meta entity, which reports a chest
			// type, or a shop entity with card data, which reports shop_card.
			var placement = string.Empty;
			if(entity is MetaEntity)
			{
				// Falls back to the Advertisement chest type when the meta entity has neither an
				// opening chest nor a result-screen chest; an opening chest takes priority.
				var metaChestType = ChestType.Advertisement;
				if(((MetaEntity)entity).hasOpeningChest)
				{
					metaChestType = ((MetaEntity)entity).openingChest.type;
				}
				else if(((MetaEntity)entity).hasResultScreenChest)
				{
					metaChestType = Data.Chests.GetChestGiverData(((MetaEntity)entity).resultScreenChest.chestGiverID).ChestTypeByCurrentLeague;
				}
				placement = metaChestType.ToString();
			}
			if(entity is ShopEntity && ((ShopEntity)entity).hasShopCardData)
			{
				placement = "shop_card";
			}
			
            analyticsService.CreateFirebaseEvent("video_show", new Dictionary<string, object> {
                { "placement", placement }
            });
		}

		Services.sharedInstance.AnalyticsService.CreateFirebaseEvent("ironsource_video_show", null);
		Services.sharedInstance.AnalyticsService.CreateAppsflyerEvent("ironsource_video_show", null);
		Services.sharedInstance.AnalyticsService.CreateAppsflyerEvent("af_ironsource_show", null);
		
		beforeVideoGameState = gameContext.gameState.state;
        analyticsService.CreateFirebaseScreen("None", analyticsService.GetFirebaseAdsClass());
		muter.Mute();
	}

	void OnIronSourceVideoFinish(bool isWatched)
	{
		// Entities are copied into the buffer first because clearing isAdsRequested drops them
		// from the groups during the loop.
		foreach(var entity in adsRequestedEntities.GetEntities(entitiesBuffer))
		{
			entity.isAdsRequested = false;
			entity.AddAdsResult(isWatched ? AdsResultComponent.Type.Watched : AdsResultComponent.Type.Skipped);
		}

		contexts.ui.loadingEntity.isDestroyed = true;
        analyticsService.CreateFirebaseScreen("None", analyticsService.GetFirebaseScreenClass(beforeVideoGameState));
		beforeVideoGameState = GameState.None;
		muter.UnMute();
	}

	void OnIronSourceVideoClicked()
	{
        analyticsService.CreateFirebaseEvent("video_click", null);
	}
}
