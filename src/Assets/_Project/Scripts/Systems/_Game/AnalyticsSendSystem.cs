/*
 * Each Execute has two passes. First, every immediate entity forwards each payload it carries, so
 * one entity with both a Firebase event and an Appsflyer event sends both, and is then destroyed.
 * Second, delayed events count down and fire.
 */
using Entitas;

// Sends the analytics entities that the game creates to the analytics SDKs, then drops them. A delayed event waits its
// TimeRemaining (real time); the Appsflyer id event is remembered as sent (K_APPSFLYER_ID_EVENT_SENT, read by AnalyticsService).
public sealed class AnalyticsSendSystem : IExecuteSystem {
	readonly IGroup<AnalyticsEntity> events;
	readonly IGroup<AnalyticsEntity> delayedEvents;
	readonly ITimeService timeService;
	readonly PrefsService prefsService;

	public AnalyticsSendSystem(Contexts contexts, Services services) {
		events = contexts.analytics.GetGroup(AnalyticsMatcher.AnyOf(AnalyticsMatcher.FirebaseEvent, AnalyticsMatcher.FirebaseUserProperty,
			AnalyticsMatcher.FirebaseScreen, AnalyticsMatcher.AppsflyerEvent));
		delayedEvents = contexts.analytics.GetGroup(AnalyticsMatcher.AllOf(AnalyticsMatcher.DelayedEvent, AnalyticsMatcher.TimeRemaining));
		timeService = services.TimeService;
		prefsService = services.PrefsService;
	}

	public void Execute() {
		// GetEntities gives a snapshot array, so destroying entities inside the loop does not
		// disturb the iteration.
		foreach (AnalyticsEntity e in events.GetEntities()) {
			if (e.hasFirebaseEvent) {
				LLFirebaseManager.LogEvent(e.firebaseEvent.name, e.firebaseEvent.parameters);
			}
			if (e.hasFirebaseUserProperty) {
				LLFirebaseManager.SetUserProperty(e.firebaseUserProperty.name, e.firebaseUserProperty.value);
			}
			if (e.hasFirebaseScreen) {
				LLFirebaseManager.SetCurrentScreen(e.firebaseScreen.screenId, e.firebaseScreen.screenClass);
			}
			if (e.hasAppsflyerEvent) {
				LLAppsflyerManager.TrackEvent(e.appsflyerEvent.name, e.appsflyerEvent.value);
			}
			e.Destroy();
		}

		// Read once so that every delayed event loses the same amount this frame.
		float delta = timeService.UnscaledDeltaTime();
		foreach (AnalyticsEntity e in delayedEvents.GetEntities()) {
			e.ReplaceTimeRemaining(e.timeRemaining.value - delta);
			// With 0.05 left and a delta of 0.1, the value becomes -0.05, so the event fires this
			// frame and its entity is destroyed. Only that one entity fires.
			if (e.timeRemaining.value <= 0) {
				// Delayed events go to Firebase only, without parameters.
				LLFirebaseManager.LogEvent(e.delayedEvent.name, null);
				if (e.delayedEvent.name == "appsflyer_id_did_fetch") {
					prefsService.SetBool("K_APPSFLYER_ID_EVENT_SENT", true);
				}
				e.Destroy();
			}
		}
	}
}
