/*
 * Wraps LLStoreManager purchases for shop entities. PurchaseProduct turns on the UI loading flag
 * and starts the store purchase. The success or failure callback finds entities with the
 * PurchaseRequested flag and a matching item id, clears the flag and attaches a result, plus the
 * purchase info on success. It then destroys the loading entity. The constructor also creates the
 * ShopItemsRepository that supplies localized prices, and OnDestroy removes the store
 * subscriptions.
 */
using System.Collections.Generic;
using System.Globalization;
using Entitas;
using System.Text.RegularExpressions;

public sealed class ShopService : Service
{
	private readonly IGroup<ShopEntity> purchaseRequesters;
	private readonly List<ShopEntity> entitiesBuffer;

	public ShopService(Contexts contexts) : base(contexts)
	{
		purchaseRequesters =
			contexts.shop.GetGroup(ShopMatcher.AllOf(ShopMatcher.ShopItemId, ShopMatcher.PurchaseRequested));
		entitiesBuffer = new List<ShopEntity>();

		LLStoreManager.OnPurchaseSuccessful += LLStoreManager_OnPurchaseSuccessful;
		LLStoreManager.OnPurchaseFailed += LLStoreManager_OnPurchaseFailed;

		ItemsRepository = new ShopItemsRepository(contexts);
	}

	public ShopItemsRepository ItemsRepository { get; private set; }

	public void PurchaseProduct(string productId)
	{
		contexts.ui.isLoading = true;
		LLStoreManager.PurchaseProduct(productId, null);
	}

	public float RealPriceForProduct(string productId)
	{
		var resultStr = RealPriceStringValue(productId);

		// The price text is normalised before parsing: each comma becomes a decimal point and
		// spaces are dropped. For example, "1 234,99" becomes "1234.99" and parses to 1234.99.
		// Text that still fails to parse yields 0.
		resultStr = Regex.Replace(resultStr, @"[,]", ".");
		resultStr = Regex.Replace(resultStr, @"[ ]", "");

		float.TryParse(resultStr, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var value);
		return value;
	}

	public string RealPriceStringValue(string productId)
	{
		return LLStoreManager.RealPriceProduct(productId);
	}

	public string CurrencyCodeForProduct(string productId)
	{
		return LLStoreManager.PriceCurrencyCodeProduct(productId);
	}

	public void OnDestroy()
	{
		LLStoreManager.OnPurchaseSuccessful -= LLStoreManager_OnPurchaseSuccessful;
		LLStoreManager.OnPurchaseFailed -= LLStoreManager_OnPurchaseFailed;
	}

	private void LLStoreManager_OnPurchaseSuccessful(LLPurchaseCallbackInfo purchaseInfo)
	{
		// Clearing isPurchaseRequested removes the entity from the group, so the loop walks the
		// buffer copy from GetEntities rather than the live group.
		foreach (var purchaseRequester in purchaseRequesters.GetEntities(entitiesBuffer))
		{
			if (purchaseRequester.shopItemId.value.Equals(purchaseInfo.productID))
			{
				purchaseRequester.isPurchaseRequested = false;
				purchaseRequester.AddPurchaseResult(PurchaseResultComponent.Type.Success);
				purchaseRequester.AddPurchaseInfo(purchaseInfo);
			}
		}

		contexts.ui.loadingEntity.isDestroyed = true;
	}

	private void LLStoreManager_OnPurchaseFailed(string productId, string rewardId)
	{
		foreach (var purchaseRequester in purchaseRequesters.GetEntities(entitiesBuffer))
		{
			if (purchaseRequester.shopItemId.value.Equals(productId))
			{
				purchaseRequester.isPurchaseRequested = false;
				purchaseRequester.AddPurchaseResult(PurchaseResultComponent.Type.Fail);
			}
		}

		contexts.ui.loadingEntity.isDestroyed = true;
	}
}
