/*
 * Builds the store product ids by prefixing each coin and gem shop item id, registers them as
 * consumables with LLStoreManager, and caches localized prices as the store reports them.
 * TryGetProductPrice answers from the cache, returns Invalid for ids not in the list, and
 * otherwise returns Loading and starts one batch request if none is running. Each store callback
 * either stores the price and attaches it to waiting shop entities that have no price, or drops an
 * invalid id from the list. The pending count goes back to null once every requested id has
 * reported, which allows a new request. OnDestroy removes the store subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entitas;

public class ShopItemsRepository
{
	public enum ProductState
	{
		Available,
		Loading,
		Invalid
	}

	public const string IapPrefix = "com.veltano.racemasters.iap.";

	private readonly IGroup<ShopEntity> shopEntitiesWithoutPrice;

	private readonly List<ShopEntity> entitiesBuffer;

	private readonly Dictionary<string, string> shopPricesByProductId;

	private readonly List<string> allProductIds;
	
	/// <summary>
	/// Number of product callbacks still expected from the running request. Null means no request
	/// is in flight, and only then will TryGetProductPrice start one.
	/// </summary>
	private int? requestedProductsCount;

	public ShopItemsRepository(Contexts contexts)
	{
		shopEntitiesWithoutPrice = contexts.shop.GetGroup(ShopMatcher.AllOf(ShopMatcher.ShopItemId)
			.NoneOf(ShopMatcher.ShopPrice));

		entitiesBuffer = new List<ShopEntity>();

		shopPricesByProductId = new Dictionary<string, string>();

		allProductIds = new List<string>();

		foreach (var productData in Data.ShopData.shopItems.coinsData)
		{
			allProductIds.Add($"{IapPrefix}{productData.shopItemId}");
		}
		
		foreach (var productData in Data.ShopData.shopItems.gemsData)
		{
			allProductIds.Add($"{IapPrefix}{productData.shopItemId}");
		}

		LLStoreManager.SetConsumableProducts(allProductIds.ToArray());

		LLStoreManager.OnReceiveProduct += LLStoreManager_OnReceiveProduct;
	}

	public void OnDestroy()
	{
		LLStoreManager.OnReceiveProduct -= LLStoreManager_OnReceiveProduct;
	}

	public ProductState TryGetProductPrice(string productId, out string shopPrice)
	{
		var state = ProductState.Available;
		if (shopPricesByProductId.TryGetValue(productId, out shopPrice))
		{
			return state;
		}

		shopPrice = null;

		// Ids the store reported invalid have been removed from allProductIds, so later lookups
		// for them return Invalid and do not start another request.
		if (!allProductIds.Contains(productId))
		{
			return ProductState.Invalid;
		}

		state = ProductState.Loading;
		if (!requestedProductsCount.HasValue)
		{
			RequestProducts();
		}

		return state;
	}

	private void RequestProducts()
	{
		if (requestedProductsCount.HasValue)
		{
			throw new InvalidOperationException("Can't run multiple product requests simultaneously.");
		}

		requestedProductsCount = allProductIds.Count;

		LLStoreManager.RequestProducts(allProductIds.ToArray());
	}

	private void LLStoreManager_OnReceiveProduct(string productId, bool isValid)
	{
		if (isValid)
		{
			shopPricesByProductId[productId] = LLStoreManager.LocalizedPriceProduct(productId);
		}
		else
		{
			allProductIds.Remove(productId);
		}

		// The group holds entities that have an item id but no price yet. Adding a price removes
		// the entity from the group, so the loop walks the buffer copy filled by GetEntities.
		foreach (var shopEntity in shopEntitiesWithoutPrice.GetEntities(entitiesBuffer))
		{
			if (isValid && shopEntity.shopItemId.value.Equals(productId))
			{
				shopEntity.AddShopPrice(shopPricesByProductId[productId]);
			}
		}

		if (!requestedProductsCount.HasValue)
		{
			return;
		}

		--requestedProductsCount;
		if (requestedProductsCount == 0)
		{
			requestedProductsCount = null;
		}
	}
}
