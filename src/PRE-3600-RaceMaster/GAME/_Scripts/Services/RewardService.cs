/*
 * Credits reward cards to the player and opens the reward screen. Each entry point first applies
 * the cards through the private AddRewardsToPlayer, which updates currency totals, card quantities
 * and shells and sends unlock analytics. It then sorts the list with RewardsComparer, reverses it,
 * creates a UI entity holding the cards and switches the game state to Reward. Chest rewards also
 * remove the opened chest, clear its view, mark a chest entity to start opening and send chest
 * analytics. RankService supplies the league that selects the chest contents.
 */
using System;
using System.Collections.Generic;
public sealed class RewardService : Service
{
	public enum RewardType
	{
		None,
		Match,
		Chest,
		Mission,
		InGamePurchase,
		Free,
		Advertisement
	}

	/// <summary>
	/// Describes where a reward came from. The chest type, currency and amount are copied into card
	/// and shell analytics only for Chest and InGamePurchase rewards.
	/// </summary>
	public struct RewardInfo
	{
		public RewardType rewardType;

		public CurrencyType currencyType;

		public int currencyAmount;

		public ChestType chestType;

		public RewardInfo(RewardType rewardType, ChestType chestType, CurrencyType currencyType = CurrencyType.None, int currencyAmount = 0)
		{
			this.rewardType = rewardType;
			this.currencyType = currencyType;
			this.currencyAmount = currencyAmount;
			this.chestType = chestType;
		}
	}

	private struct RewardsComparer : IComparer<BaseRewardCardResult>
	{
		/// <summary>
		/// Orders by RewardEntityType first. A tie between two ability cards compares their rarity,
		/// and a tie between two money cards compares their currency type. Any other tie stays
		/// equal.
		/// </summary>
		public int Compare(BaseRewardCardResult x, BaseRewardCardResult y)
		{
			RewardEntityType rewardEntityType = GetRewardEntityType(x);
			RewardEntityType rewardEntityType2 = GetRewardEntityType(y);
			int num = rewardEntityType.CompareTo(rewardEntityType2);
			if (num == 0)
			{
				if (x is AbilityRewardCardResult && y is AbilityRewardCardResult)
				{
					RarityType abilityRarityTypeRewardCard = GetAbilityRarityTypeRewardCard((AbilityRewardCardResult)x);
					RarityType abilityRarityTypeRewardCard2 = GetAbilityRarityTypeRewardCard((AbilityRewardCardResult)y);
					num = abilityRarityTypeRewardCard.CompareTo(abilityRarityTypeRewardCard2);
				}
				else if (x is MoneyRewardCardResult && y is MoneyRewardCardResult)
				{
					CurrencyType currencyType = ((MoneyRewardCardResult)x).currencyType;
					CurrencyType currencyType2 = ((MoneyRewardCardResult)y).currencyType;
					num = currencyType.CompareTo(currencyType2);
				}
			}
			return num;
		}
	}

	private const float DelayAppearFirstReward = 0.25f;

	private IViewService viewService;

	private ChestsService chestsService;

	private RankService rankService;

	private AnalyticsService analyticsService;

	private RewardsComparer rewardsComparer;

	public RewardService(Contexts contexts, IViewService viewService, ChestsService chestsService, RankService rankService, AnalyticsService analyticsService)
		: base(contexts)
	{
		this.chestsService = chestsService;
		this.rankService = rankService;
		this.viewService = viewService;
		this.analyticsService = analyticsService;
	}

	public void AddRewardsFromChest(MetaEntity chest, ChestPlacementType chestPlacementType = ChestPlacementType.None)
	{
		ChestType type = chest.openingChest.type;
		int currentLeague = rankService.GetCurrentLeague();
		string idGiver = chest.openingChest.idGiver;
		// A chest that is still counting down is set to Open before it is removed.
		if (chest.hasChestHangarState && chest.chestHangarState.state == ChestSerialized.State.TimeRemaining)
		{
			chest.ReplaceChestHangarState(ChestSerialized.State.Open);
		}
		chestsService.RemoveChest(chest.openingChest.id);
		if (chest.hasView)
		{
			viewService.DestroyView(chest);
			chest.RemoveAsset();
		}
		// The cards are rolled from the giver's data for the current league.
		List<BaseRewardCardResult> resultCards = Data.Chests.GetChestGiverData(idGiver).GetResultCards(currentLeague);
		AddRewardsFromChest(resultCards, type, chest, chestPlacementType);
	}

	public void AddRewardsFromChest(string chestGiverId, ChestPlacementType chestPlacementType = ChestPlacementType.None)
	{
		// Without an existing chest, the chest type comes from the giver's current-league setting,
		// and AddRewardsFromChest creates a placeholder chest entity.
		ChestType chestTypeByCurrentLeague = Data.Chests.GetChestGiverData(chestGiverId).ChestTypeByCurrentLeague;
		int currentLeague = rankService.GetCurrentLeague();
		List<BaseRewardCardResult> resultCards = Data.Chests.GetChestGiverData(chestGiverId).GetResultCards(currentLeague);
		AddRewardsFromChest(resultCards, chestTypeByCurrentLeague, null, chestPlacementType);
	}

	public void AddRewardsFromChest(List<BaseRewardCardResult> rewards, ChestType fromChestType, MetaEntity existChest = null, ChestPlacementType chestPlacementType = ChestPlacementType.None)
	{
		RewardInfo rewardInfo = new RewardInfo(RewardType.Chest, fromChestType);
		AddRewardsToPlayer(rewards, rewardInfo);
		// Sorting ascending and then reversing puts the highest RewardEntityType first, and within
		// one type the higher rarity or currency value first. The caller's list is reordered in
		// place, and that same list object goes to the UI entity.
		rewards.Sort(rewardsComparer);
		rewards.Reverse();
		UiEntity uiEntity = contexts.ui.CreateEntity();
		uiEntity.AddRewards(rewards);
		uiEntity.AddRewardsQuantity(rewards.Count);
		uiEntity.AddTargetOpenedScreen(contexts.game.gameState.state);
		uiEntity.AddRewardsFromChest(fromChestType);
		uiEntity.isRewardsShowAllCards = true;
		MetaEntity metaEntity = existChest;
		// The placeholder uses an empty Guid, -1 and an empty string. In either case the entity
		// gets the chest asset and is flagged to start opening.
		if (existChest == null)
		{
			metaEntity = contexts.meta.CreateEntity();
			metaEntity.AddOpeningChest(Guid.Empty, fromChestType, -1, string.Empty);
		}
		metaEntity.AddAsset(Data.Assets.chests[fromChestType]);
		metaEntity.isStartOpenChest = true;
		contexts.game.ReplaceGameState(GameState.Reward);
		// The chest_get event, and pursuit_chest_opened for Pursuit placements, are sent only when
		// the placement's numeric value is non-zero. The chest_open_finish event is sent every
		// time.
		if (chestPlacementType != 0)
		{
			analyticsService.CreateFirebaseEvent("chest_get", new Dictionary<string, object>
			{
				{
					"type",
					fromChestType.ToString()
				},
				{
					"placement",
					chestPlacementType.ToString()
				}
			});
			if (chestPlacementType == ChestPlacementType.Pursuit)
			{
				analyticsService.CreateFirebaseEvent("pursuit_chest_opened", null);
			}
		}
		analyticsService.CreateFirebaseEvent("chest_open_finish", new Dictionary<string, object> { 
		{
			"type",
			fromChestType.ToString()
		} });
	}

	/// <summary>
	/// Rewards are always credited. The screen entity is created and returned only when
	/// isShowRewardScreen is true, and otherwise the method returns null.
	/// </summary>
	public UiEntity AddRewardsToPlayer(List<BaseRewardCardResult> rewards, bool isShowRewardScreen, RewardInfo rewardInfo, PopupType targetPopupType = PopupType.None)
	{
		AddRewardsToPlayer(rewards, rewardInfo);
		if (isShowRewardScreen)
		{
			rewards.Sort(rewardsComparer);
			rewards.Reverse();
			UiEntity uiEntity = contexts.ui.CreateEntity();
			uiEntity.AddRewards(rewards);
			uiEntity.AddRewardsQuantity(rewards.Count);
			// The screen records the game state current at this point and can target a popup. The
			// game state is then switched to Reward.
			uiEntity.AddTargetOpenedScreen(Contexts.sharedInstance.game.gameState.state);
			uiEntity.AddTimeRemaining(0.25f);
			if (targetPopupType != PopupType.None)
			{
				uiEntity.AddPopup(targetPopupType);
			}
			contexts.game.ReplaceGameState(GameState.Reward);
			return uiEntity;
		}
		return null;
	}

	public static RewardEntityType GetRewardEntityType(BaseRewardCardResult baseRewardCardResult)
	{
		// Money, ability and shell are tested in that order, and any other card maps to
		// RewardEntityType.None.
		RewardEntityType result = ((!(baseRewardCardResult is MoneyRewardCardResult)) ? ((!(baseRewardCardResult is AbilityRewardCardResult)) ? ((!(baseRewardCardResult is ShellRewardCardResult)) ? RewardEntityType.None : RewardEntityType.Shell) : RewardEntityType.AbilityCard) : RewardEntityType.Money);
		return result;
	}

	public static RarityType GetAbilityRarityTypeRewardCard(AbilityRewardCardResult abilityRewardCardResult)
	{
		CardType abilityType = abilityRewardCardResult.abilityType;
		return Data.Cards.GetCardData(abilityType).cardRarityType;
	}

	private void AddRewardsToPlayer(List<BaseRewardCardResult> rewards, RewardInfo rewardInfo)
	{
		for (int i = 0; i < rewards.Count; i++)
		{
			if (rewards[i] is MoneyRewardCardResult)
			{
				MoneyRewardCardResult moneyRewardCardResult = (MoneyRewardCardResult)rewards[i];
				CurrencyGetActivityType currencyGetActivityType = GetCurrencyGetActivityType(rewardInfo.rewardType);
				MetaEntity metaEntity = null;
				// Coin, Gem and Gear pick the matching currency entity, and the quantity is added
				// to its integer value. For example, 120 coins plus a 30-coin reward becomes 150.
				metaEntity = ((moneyRewardCardResult.currencyType == CurrencyType.Coin) ? contexts.meta.coinsEntity : ((moneyRewardCardResult.currencyType == CurrencyType.Gem) ? contexts.meta.gemsEntity : ((moneyRewardCardResult.currencyType != CurrencyType.Gear) ? metaEntity : contexts.meta.gearsEntity)));
				metaEntity.ReplaceInteger(metaEntity.integer.value + moneyRewardCardResult.quantity);
				// The earn is recorded on the currency entity with an activity derived from the
				// reward type.
				metaEntity.AddCurrencyAnalyticsEarn(moneyRewardCardResult.quantity, currencyGetActivityType);
				// RewardType.None credits the reward but skips the Firebase event.
				if (rewardInfo.rewardType == RewardType.None)
				{
					continue;
				}
				analyticsService.CreateFirebaseEvent("unlock_content", new Dictionary<string, object>
				{
					{
						"content_class",
						ContentClassType.Currency.ToString()
					},
					{
						"content_type",
						moneyRewardCardResult.currencyType.ToString()
					},
					{
						"unlock_type",
						rewardInfo.rewardType.ToString()
					},
					{
						"currency_amount",
						moneyRewardCardResult.quantity
					}
				});
			}
			else if (rewards[i] is AbilityRewardCardResult)
			{
				AbilityRewardCardResult abilityRewardCardResult = (AbilityRewardCardResult)rewards[i];
				// Ability cards raise the stored quantity on the card's data.
				Data.Cards.GetCardData(abilityRewardCardResult.abilityType).IncreaseQuantity(abilityRewardCardResult.quantity);
				if (rewardInfo.rewardType == RewardType.None)
				{
					continue;
				}
				Dictionary<string, object> dictionary = new Dictionary<string, object>
				{
					{
						"content_class",
						ContentClassType.Card.ToString()
					},
					{
						"content_type",
						abilityRewardCardResult.abilityType.ToString()
					},
					{
						"unlock_type",
						rewardInfo.rewardType.ToString()
					}
				};
				Dictionary<string, object> dictionary2 = dictionary;
				// Only Chest adds the chest type, and only InGamePurchase adds the currency type
				// and amount. Other reward types send just the base fields.
				switch (rewardInfo.rewardType)
				{
				case RewardType.Chest:
					dictionary2.Add("chest_type", rewardInfo.chestType.ToString());
					break;
				case RewardType.InGamePurchase:
					dictionary2.Add("currency_type", rewardInfo.currencyType.ToString());
					dictionary2.Add("currency_amount", rewardInfo.currencyAmount);
					break;
				}
				analyticsService.CreateFirebaseEvent("unlock_content", dictionary2);
			}
			else
			{
				// Cards that are not money, ability or shell are skipped entirely, with no credit
				// and no event.
				if (!(rewards[i] is ShellRewardCardResult))
				{
					continue;
				}
				ShellRewardCardResult shellRewardCardResult = (ShellRewardCardResult)rewards[i];
				// Shell cards add their shell to the shell storage.
				Data.Shells.Storage.AddShells(shellRewardCardResult.shell);
				if (rewardInfo.rewardType == RewardType.None)
				{
					continue;
				}
				Dictionary<string, object> dictionary3 = new Dictionary<string, object>
				{
					{
						"content_class",
						ContentClassType.Car.ToString()
					},
					{
						"content_type",
						shellRewardCardResult.shell.carType.ToString()
					},
					{
						"unlock_type",
						rewardInfo.rewardType.ToString()
					}
				};
				switch (rewardInfo.rewardType)
				{
				case RewardType.Chest:
					dictionary3.Add("chest_type", rewardInfo.chestType.ToString());
					break;
				case RewardType.InGamePurchase:
					dictionary3.Add("currency_type", rewardInfo.currencyType.ToString());
					dictionary3.Add("currency_amount", rewardInfo.currencyAmount);
					break;
				}
				analyticsService.CreateFirebaseEvent("unlock_content", dictionary3);
			}
		}
	}

	private CurrencyGetActivityType GetCurrencyGetActivityType(RewardType rewardType)
	{
		// Chest, Match and Mission each map to their own activity, and every other reward type
		// maps to None.
		CurrencyGetActivityType result = CurrencyGetActivityType.None;
		switch (rewardType)
		{
		case RewardType.Chest:
			result = CurrencyGetActivityType.Chest;
			break;
		case RewardType.Match:
			result = CurrencyGetActivityType.MatchResult;
			break;
		case RewardType.Mission:
			result = CurrencyGetActivityType.Mission;
			break;
		}
		return result;
	}
}
