using UnityEngine;

public sealed class RateService : Service {
	const string KAppRated = "K_APP_RATED";
	// The game's store page (its id is the prefix of its store products).
	const string StorePageUrl = "market://details?id=com.veltano.racemasters";

	readonly PrefsService prefsService;
	readonly AnalyticsService analyticsService;

	public RateService(Contexts contexts, PrefsService prefsService, AnalyticsService analyticsService) : base(contexts) {
		this.prefsService = prefsService;
		this.analyticsService = analyticsService;
	}

	// Opens the store page to rate the game and remembers that the player did.
	public void RateApp() {
		prefsService.SetBool(KAppRated, true);
		analyticsService.CreateFirebaseEvent("rate_us", null);
		Application.OpenURL(StorePageUrl);
	}
}
