// Stand-ins for the outside-service SDK wrappers: LLIronSourceManager and QuadeRen.QuadeRenMgr (ads),
// LLStoreManager (billing), LLFirebaseManager, LLAppsflyerManager, LLFacebookManager (analytics),
// LLNotificationManager (local notifications). Nothing is rebuilt: ads answer "no video", billing answers unpaid,
// analytics and notifications log what they are sent. Only a test may switch an answer (the Test* members).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class LLIronSourceManager {
	// No video: nothing is shown and no event is ever raised.
	public static event Action<bool> OnIronSourceVideoShow { add { } remove { } }
	public static event Action<bool> OnIronSourceVideoFinish { add { } remove { } }
	public static event Action OnIronSourceVideoClicked { add { } remove { } }

	public static bool IsVideoAvailable => false;

	public static void SetUserConsent(bool consent) => Debug.Log($"[IronSource] consent {consent}");
	public static void Initialize() => Debug.Log("[IronSource] initialize");
	public static void ShowVideo() => Debug.Log("[IronSource] show video: no video available");
}

namespace QuadeRen {
	public static class QuadeRenMgr {
		// The status every ad callback gets: no video, so never 0 ("watched").
		const int NotWatched = 1;

		public static void showAD(string placement, Action<int> callback) {
			Debug.Log($"[QuadeRen] showAD {placement} -> {NotWatched}");
			callback?.Invoke(NotWatched);
		}

		public static void showTriggerCDAD(string placement, Action<int> callback) {
			Debug.Log($"[QuadeRen] showTriggerCDAD {placement} -> {NotWatched}");
			callback?.Invoke(NotWatched);
		}

		public static void hideBanner() => Debug.Log("[QuadeRen] hideBanner");
	}
}

public static class LLStoreManager {
	public static event Action<string, bool> OnReceiveProduct;
	public static event Action<LLPurchaseCallbackInfo> OnPurchaseSuccessful;
	public static event Action<string, string> OnPurchaseFailed;

	// Unpaid by default. A test sets this to make the next PurchaseProduct succeed (it resets itself).
	public static bool TestSucceedNextPurchase;
	static int transactions;

	public static void SetConsumableProducts(string[] productIds) =>
		Debug.Log($"[Store] consumable products: {string.Join(", ", productIds ?? new string[0])}");

	// Every requested product is listed (with no known price), so a purchase can be asked for and then fails.
	public static void RequestProducts(string[] productIds) {
		Debug.Log($"[Store] request products: {string.Join(", ", productIds ?? new string[0])}");
		foreach (var id in (productIds ?? new string[0]).ToArray()) {
			OnReceiveProduct?.Invoke(id, true);
		}
	}

	public static void PurchaseProduct(string productId, string rewardId) {
		if (!TestSucceedNextPurchase) {
			Debug.Log($"[Store] purchase {productId}: failed (no billing)");
			OnPurchaseFailed?.Invoke(productId, rewardId);
			return;
		}
		TestSucceedNextPurchase = false;
		Debug.Log($"[Store] purchase {productId}: succeeded (test)");
		OnPurchaseSuccessful?.Invoke(new LLPurchaseCallbackInfo {
			productID = productId, rewardID = rewardId, transactionID = "test-" + ++transactions,
			transactionState = LLTransactionState.Purchased, validationState = LLPurchaseValidationState.Valid
		});
	}

	public static string RealPriceProduct(string productId) => "";
	public static string PriceCurrencyCodeProduct(string productId) => "";
	public static string LocalizedPriceProduct(string productId) => "";
}

public static class LLFirebaseManager {
	public static void SetUserConsent(bool consent) => Debug.Log($"[Firebase] consent {consent}");
	public static void Initialize() => Debug.Log("[Firebase] initialize");

	public static void LogEvent(string name, Dictionary<string, object> parameters) =>
		Debug.Log($"[Firebase] event {name} {{{(parameters == null ? "" : string.Join(", ", parameters.Select(p => $"{p.Key}: {p.Value}")))}}}");

	public static void SetUserProperty(string name, string value) => Debug.Log($"[Firebase] user property {name} = {value}");
	public static void SetCurrentScreen(string screenName, string screenClass) => Debug.Log($"[Firebase] screen {screenName} ({screenClass})");
}

public static class LLAppsflyerManager {
	public static void SetUserConsent(bool consent) => Debug.Log($"[Appsflyer] consent {consent}");
	public static void Initialize() => Debug.Log("[Appsflyer] initialize");
	public static void TrackEvent(string name, string value) => Debug.Log($"[Appsflyer] event {name} {value}");
}

public static class LLFacebookManager {
	public static void SetUserConsent(bool consent) => Debug.Log($"[Facebook] consent {consent}");
	public static void Initialize() => Debug.Log("[Facebook] initialize");
}

public static class LLNotificationManager {
	public static void Init() => Debug.Log("[Notifications] init");

	public static void ScheduleNotification(int id, string title, string text, TimeSpan delay) =>
		Debug.Log($"[Notifications] schedule #{id} in {delay}: {title} / {text}");

	public static void CancelNotification(int id) => Debug.Log($"[Notifications] cancel #{id}");
	public static void CancelAllNotifications() => Debug.Log("[Notifications] cancel all");
}
