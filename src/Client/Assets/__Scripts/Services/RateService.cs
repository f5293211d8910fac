using Entitas;
using UnityEngine;

public sealed class RateService : Service {
	const string KAppRated = "K_APP_RATED";
	// The game's store page (its id is the prefix of its store products).
	const string StorePageUrl = "market://details?id=com.veltano.racemasters";

	readonly PrefsService prefsService;
	readonly AnalyticsService analyticsService;
	readonly IGroup<GameEntity> playerFinishData;

	public RateService(Contexts contexts, PrefsService prefsService, AnalyticsService analyticsService) : base(contexts) {
		this.prefsService = prefsService;
		this.analyticsService = analyticsService;
		playerFinishData = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Player, GameMatcher.Place));
	}

	// Back to the hangar from a race won in first place: the rate-us popup at the player's firstPlaceRaceCountForFirstShow-th
	// first place, then at every firstPlaceRaceCountForShow-th one after it, until the player rates the game.
	public void ShowRateUsPopupAfterFirstPlace() {
		GameEntity finishData = playerFinishData.GetSingleEntity();
		int count = contexts.stats.firstPlaceRaceCountEntity.integer.value - Data.RateData.firstPlaceRaceCountForFirstShow;
		if (finishData == null || finishData.place.value != 1 || count < 0 || count % Data.RateData.firstPlaceRaceCountForShow != 0
			|| prefsService.GetBool(KAppRated, false)) {
			return;
		}

		UiEntity popup = contexts.ui.CreateEntity();
		popup.AddPopup(PopupType.RateUs);
		popup.AddAsset(Data.Assets.popups[PopupType.RateUs].popup);
		popup.AddParent(GameController.Instance.UiRoot, false);
		popup.isBlur = true;
	}

	// Opens the store page to rate the game and remembers that the player did.
	public void RateApp() {
		prefsService.SetBool(KAppRated, true);
		analyticsService.CreateFirebaseEvent("rate_us", null);
		Application.OpenURL(StorePageUrl);
	}
}
