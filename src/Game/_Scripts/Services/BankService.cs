/*
 * Builds shop and mini-bank entities and reports whether free items are available. Cells for
 * currency packs, chests and their free variants all go through CreateCell, which takes the asset
 * from the handling popup or screen. Free cells also get a countdown from an open time stored in
 * prefs, under one key per item kind. GetCountFreeItems reads the same keys to count the items
 * that are ready now.
 */
using System.Linq;

public sealed class BankService : Service
{
	/// <summary>
	/// Prefs keys that hold the time at which each free item opens again; a stored time at or
	/// before Timestamp() means the item is ready.
	/// </summary>
	private const string FreeCoinsOpenTimeKey = "K_FREE_COINS_OPEN_TIME";
	private const string FreeGemsOpenTimeKey = "K_FREE_GEMS_OPEN_TIME";
	private const string FreeChestOpenTimeKey = "K_FREE_CHEST_OPEN_TIME";
	private const string FreeCardOpenTimeKey = "K_FREE_CARD_OPEN_TIME";

	private readonly PrefsService prefsService;
	private readonly ITimeService timeService;
	private readonly RankService rankService;

	public BankService(Contexts contexts, ShopService shopService, PrefsService prefsService, ITimeService timeService,
		RankService rankService, AnalyticsService analyticsService) : base(contexts)
	{
		this.prefsService = prefsService;
		this.timeService = timeService;
		this.rankService = rankService;
	}

	public void CreateMiniBank(CurrencyType currencyType, int difference)
	{
		PopupType popupType = currencyType == CurrencyType.Coin ? PopupType.MiniBankCoins : PopupType.MiniBankGems;

		UiEntity popupEntity = contexts.ui.CreateEntity();
		popupEntity.AddPopup(popupType);
		popupEntity.AddAsset(Data.Assets.popups[popupType].popup);
		// The popup goes under the GameController's UI root with blur on, and it carries the
		// currency and the shortfall that its content needs.
		popupEntity.AddParent(SingletonMonoBehaviour<GameController>.Instance.UiRoot, false);
		popupEntity.isBlur = true;
		popupEntity.AddBankType(currencyType);
		popupEntity.AddMiniBankDifference(difference);
	}

	// The real-money packs of the currency: those that cover the difference, smallest first, else the biggest one.
	public ShopCurrencyData[] GetShopCurrencyDataForMiniBank(CurrencyType currencyType, int difference)
	{
		ShopData.ShopItems shopItems = Data.ShopData.shopItems;
		// Any other currency gets no packs, so both branches below return an empty array.
		ShopCurrencyData[] packs = currencyType == CurrencyType.Coin ? shopItems.coinsData
			: currencyType == CurrencyType.Gem ? shopItems.gemsData
			: new ShopCurrencyData[0];

		// Example: packs of 100, 500 and 1200 with a difference of 300 give [500, 1200]; a
		// difference of 2000 gives only [1200], the largest pack.
		ShopCurrencyData[] enough = packs.Where(p => p.currencyAmount >= difference).OrderBy(p => p.currencyAmount).ToArray();
		return enough.Length > 0 ? enough : packs.OrderByDescending(p => p.currencyAmount).Take(1).ToArray();
	}

	public ShopEntity CreateShopCurrencyCell(ShopCurrencyData data, UiEntity uiHandler)
	{
		ShopEntity cell = CreateCell(data, uiHandler, ScreenElementType.ShopCurrencyCell, data.ribbon);
		cell.AddShopItemId(ShopItemsRepository.IapPrefix + data.shopItemId);
		return cell;
	}

	public ShopEntity CreateShopFreeCurrencyCell(ShopFreeCurrencyData data, UiEntity uiHandler)
	{
		ShopEntity cell = CreateCell(data, uiHandler, ScreenElementType.ShopFreeCurrencyCell, BankCellRibbonType.None);
		// Only Coin and Gem set a flag; any other currency reads the gems key below, because
		// isFreeCoins is false for it.
		cell.isFreeCoins = data.currencyType == CurrencyType.Coin;
		cell.isFreeGems = data.currencyType == CurrencyType.Gem;
		AddFreeItemTime(cell, cell.isFreeCoins ? FreeCoinsOpenTimeKey : FreeGemsOpenTimeKey);
		return cell;
	}

	public ShopEntity CreateShopChestCell(ShopChestData data, UiEntity uiHandler)
	{
		return CreateCell(data, uiHandler, ScreenElementType.ShopChestCell, data.ribbon);
	}

	public ShopEntity CreateShopFreeChestCell(ShopFreeChestData data, UiEntity uiHandler)
	{
		ShopEntity cell = CreateCell(data, uiHandler, ScreenElementType.ShopFreeChestCell, BankCellRibbonType.None);
		cell.isFreeChest = true;
		AddFreeItemTime(cell, FreeChestOpenTimeKey);
		return cell;
	}

	public int GetCountFreeItems(ShopType shopType)
	{
		switch (shopType)
		{
			case ShopType.Coin:
				return IsFreeItemReady(FreeCoinsOpenTimeKey) ? 1 : 0;
			case ShopType.Gem:
				return IsFreeItemReady(FreeGemsOpenTimeKey) ? 1 : 0;
			case ShopType.Chest:
				// The free chest counts only once the highest rank reached is at least the chest's
				// rankForShow and its open time has passed.
				return Data.ShopData.shopItems.chestFreeData.rankForShow <= rankService.GetMaxAchievedRank() &&
					IsFreeItemReady(FreeChestOpenTimeKey) ? 1 : 0;
			case ShopType.Card:
				// Counts every Free card plus each Ads card while the card open time has passed,
				// so the count can be above 1.
				return Data.ShopData.cards.SavedFilteredCards.Count(c => c.shopCardType == ShopCardType.Free || (
					c.shopCardType == ShopCardType.Ads && IsFreeItemReady(FreeCardOpenTimeKey)));
		}
		return 0;
	}

	private ShopEntity CreateCell(BaseShopItemData data, UiEntity uiHandler, ScreenElementType element, BankCellRibbonType ribbon)
	{
		ShopEntity cell = contexts.shop.CreateEntity();
		cell.isBankCell = true;
		// A handler that has a popup takes the element from the popup's asset; otherwise the
		// element comes from the screen's asset.
		cell.AddAsset(uiHandler.hasPopup
			? Data.Assets.popups[uiHandler.popup.type].elements[element]
			: Data.Assets.screens[uiHandler.screen.type].elements[element]);
		cell.AddUiHandler(uiHandler);
		cell.AddShopItemData(data);
		// The Ribbon component is added only when a ribbon is set, so cells with no ribbon have no
		// Ribbon component.
		if (ribbon != BankCellRibbonType.None)
		{
			cell.AddRibbon(ribbon);
		}
		cell.isPoolView = true;
		return cell;
	}

	private void AddFreeItemTime(ShopEntity cell, string openTimeKey)
	{
		// Example: an open time of 1000 with now at 940 leaves 60, so the cell gets TimeRemaining
		// 60; at or past the open time no countdown is added.
		long timeRemaining = prefsService.GetLong(openTimeKey) - timeService.Timestamp();
		if (timeRemaining > 0)
		{
			cell.AddTimeRemaining(timeRemaining);
		}
	}

	private bool IsFreeItemReady(string openTimeKey)
	{
		return prefsService.GetLong(openTimeKey) <= timeService.Timestamp();
	}
}
