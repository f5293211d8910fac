/*
 * Turns analytics calls into entities in the analytics context, one entity per event, user
 * property or screen, each carrying a single component that names what to send. The constructor
 * grants consent to Firebase, AppsFlyer and the Facebook SDK and starts them. Then, unless the
 * stored flag says the AppsFlyer id event was already sent, it queues a Firebase event to fire
 * after ten seconds. The remaining helpers map game state and game mode to the strings these
 * events use.
 */
using System.Collections.Generic;

public sealed class AnalyticsService : Service
{
	const float DelayForEvent = 10f;
	
	readonly AnalyticsContext analyticsContext;
	readonly GameContext gameContext;
	readonly GameService gameService;

	public float DefaultDelayForEvent => DelayForEvent;

	public AnalyticsService(Contexts contexts, PrefsService prefsService, GameService gameService)
		: base(contexts)
	{
		analyticsContext = contexts.analytics;
		gameContext = contexts.game;
		this.gameService = gameService;
		LLFirebaseManager.SetUserConsent(true);
		LLAppsflyerManager.SetUserConsent(true);
		LLFacebookManager.SetUserConsent(true);
		LLFirebaseManager.Initialize();
		LLAppsflyerManager.Initialize();
		LLFacebookManager.Initialize();

		if(!prefsService.GetBool("K_APPSFLYER_ID_EVENT_SENT", false))
		{
			CreateDelayedFirebaseEvent("appsflyer_id_did_fetch", DelayForEvent);
		}
	}

	public void CreateFirebaseEvent(string name, Dictionary<string, object> parameters)
	{
		var entity = CreateAnalyticsEntity();
		entity.AddFirebaseEvent(name, parameters);
	}

	/// <summary>
	/// The delay is stored as a TimeRemaining component on the entity rather than waited on here,
	/// and the event is only named, with no parameters.
	/// </summary>
	public void CreateDelayedFirebaseEvent(string name, float delay)
	{
		var entity = CreateAnalyticsEntity();
		entity.AddDelayedEvent(name);
		entity.AddTimeRemaining(delay);
	}

	public void CreateFirebaseUserProperty(string name, string value)
	{
		var entity = CreateAnalyticsEntity();
		entity.AddFirebaseUserProperty(name, value);
	}

	public void CreateFirebaseScreen(string screenId, string screenClass)
	{
		var entity = CreateAnalyticsEntity();
		entity.AddFirebaseScreen(screenId, screenClass);
	}

	public void CreateAppsflyerEvent(string name, string value)
	{
		var analyticsEntity = analyticsContext.CreateEntity();
		analyticsEntity.AddAppsflyerEvent(name, value);
	}

	public string GetActiveGameModeString()
	{
		// Reads the unique active game mode from the game context, so that component must be set.
		return gameService.GetModeString(gameContext.activeGameMode.value);
	}
	
	public string GetFirebaseScreenClass(GameState gameState)
	{
		// States without a case, such as Result or None, give an empty class string.
		var result = string.Empty;
		switch(gameState)
		{
			case GameState.HangarMain:
				result = "Menu";
				break;
			case GameState.HangarCards:
				result = "Card_hangar";
				break;
			case GameState.HangarCars:
				result = "Car_hangar";
				break;
			case GameState.Game:
				result = "Race";
				break;
			case GameState.Shop:
				result = "Store";
				break;
			case GameState.League:
				result = "League";
				break;
			case GameState.Collection:
				result = "Collect";
				break;
		}

		return result;
	}
	
	public string GetFirebaseAdsClass()
	{
		return "Advertisement";
	}

	public AnalyticsEntity CreateAnalyticsEntity()
	{
		return analyticsContext.CreateEntity();
	}
}
