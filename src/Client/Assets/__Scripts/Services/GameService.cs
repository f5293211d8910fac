using System.Collections.Generic;
using System.Linq;
using Entitas;

// Game modes and their cooldowns, boss tries, game state switches and the hangar notification badges.
public sealed class GameService : Service {
	const long BossCooldownSeconds = 4 * 60 * 60;

	const string KModeUnlockTimestamp = "K_MODE_UNLOCK_TIMESTAMP_";
	const string KModeAdsAttempts = "K_MODE_ADS_ATTEMPTS_";
	const string KBossTryCount = "K_BOSS_TRY_COUNT_";
	const string KFailedBossLevel = "K_FAILED_BOSS_LEVEL";
	const string KFailedBossTimestamp = "K_FAILED_BOSS_TIMESTAMP";

	readonly PrefsService prefsService;
	readonly IGroup<ShopEntity> shopItems;
	readonly IGroup<MissionEntity> missions;

	public GameService(Contexts contexts, PrefsService prefsService, ITimeService timeService) : base(contexts) {
		this.prefsService = prefsService;
		shopItems = contexts.shop.GetGroup(ShopMatcher.AnyOf(ShopMatcher.FreeCoins, ShopMatcher.FreeGems, ShopMatcher.FreeChest, ShopMatcher.FreeCard));
		missions = contexts.mission.GetGroup(MissionMatcher.MissionState);
	}

	public int FailedBossLevel {
		get { return prefsService.GetInt(KFailedBossLevel, 0); }
		set { prefsService.SetInt(KFailedBossLevel, value); }
	}

	public long FailedBossTimestamp {
		get { return prefsService.GetLong(KFailedBossTimestamp, 0L); }
		set { prefsService.SetLong(KFailedBossTimestamp, value); }
	}

	// Makes mode the active one and launches the selected slot's car; its jump animation then starts the race.
	public void StartGame(GameMode mode) {
		contexts.game.ReplaceActiveGameMode(mode);

		if (mode == GameMode.Boss) {
			contexts.boss.ReplaceBossLevel(Data.Bot.CurrentBossLevel);
		} else if (contexts.boss.hasBossLevel) {
			contexts.boss.RemoveBossLevel();
		}

		SlotEntity slot = contexts.slot.selectedEntity;
		if (slot != null) {
			slot.isLaunched = true;
		}
	}

	// Shows the SwitchPlane transition, which sets the state while the screen is covered.
	public void SetGameStateWithSwitchPlane(GameState state) {
		if (state == GameState.HangarMain && contexts.game.gameState.state == GameState.Result) {
			Services.sharedInstance.RateService.ShowRateUsPopupAfterFirstPlace();
		}
		UiEntity popup = contexts.ui.CreateEntity();
		popup.AddPopup(PopupType.SwitchPlane);
		popup.AddAsset(Data.Assets.popups[PopupType.SwitchPlane].popup);
		popup.AddParent(GameController.Instance.LateUiRoot, false);
		popup.AddSwitch(state);
	}

	public string GetModeString(GameMode mode) {
		switch (mode) {
			case GameMode.Pursuit:
				return "Pursuit";
			case GameMode.Boss:
				return "Boss";
			default:
				return "Race";
		}
	}

	public bool IsCooldownMode(GameMode mode) {
		return mode == GameMode.Boss;
	}

	// Races against bots that pose as online players.
	public bool IsSimulatedMultiplayerMode(GameMode mode) {
		return mode == GameMode.Default;
	}

	public long GetModeCooldown(GameMode mode) {
		return mode == GameMode.Boss ? BossCooldownSeconds : 0L;
	}

	public long GetCooldownModeUnlockTime(GameMode mode) {
		return prefsService.GetLong(KModeUnlockTimestamp + mode, 0L);
	}

	// A new cooldown also gives back the one ad skip of the cooldown.
	public void SetModeUnlockTimestamp(GameMode mode, long unlockTimestamp) {
		prefsService.SetLong(KModeUnlockTimestamp + mode, unlockTimestamp);
		prefsService.DeleteKey(KModeAdsAttempts + mode);
	}

	// The cooldown ends: its saved time and the time remaining that the mode's entity counts down.
	public void RemoveModeUnlockTimestamp(GameMode mode) {
		prefsService.DeleteKey(KModeUnlockTimestamp + mode);
		foreach (GameEntity modeEntity in contexts.game.GetEntities(GameMatcher.AllOf(GameMatcher.GameMode, GameMatcher.TimeRemaining))) {
			if (modeEntity.gameMode.value == mode) {
				modeEntity.RemoveTimeRemaining();
			}
		}
	}

	public int GetCooldownModeAttemptsForAdsCount(GameMode mode) {
		return prefsService.GetInt(KModeAdsAttempts + mode, 0);
	}

	public void SetCooldownModeAttemptsForAdsCount(GameMode mode, int count) {
		prefsService.SetInt(KModeAdsAttempts + mode, count);
	}

	public int TryCountForBossLevel(int bossLevel) {
		return prefsService.GetInt(KBossTryCount + bossLevel, 0);
	}

	public void SetTryCountForBossLevel(int count, int bossLevel) {
		prefsService.SetInt(KBossTryCount + bossLevel, count);
	}

	// Asks GameNotificationUpdateSystem to recount the badge of type.
	public void CreateGameNotificationUpdate(GameNotificationType type) {
		GameEntity entity = contexts.game.CreateEntity();
		entity.AddGameNotification(type);
		entity.isGameNotificationUpdate = true;
	}

	// Tells the badges of type their new count (the entity lives until the cleanup).
	public void CreateGameNotification(GameNotificationType type, int quantity) {
		GameEntity entity = contexts.game.CreateEntity();
		entity.AddGameNotification(type);
		entity.AddGameNotificationQuantity(quantity);
	}

	// Counted from the saved data: the screens ask before the hangar and the shop have made their entities.
	public int GetGameNotificationQuantity(GameNotificationType type) {
		switch (type) {
			case GameNotificationType.Cards:
				List<CardType> slotCards = Data.Shells.Storage.SavedSlots[Data.Shells.Storage.ActiveSlotIndex].abilities;
				return Data.Cards.cards.Count(c => c.IsNew && c.IsUnlocked && !slotCards.Contains(c.type));
			case GameNotificationType.Cars:
				return Data.Shells.Storage.NewShellsScrollCount;
			case GameNotificationType.CardsAndCars:
				return GetGameNotificationQuantity(GameNotificationType.Cards) + Data.Shells.Storage.NewShellsScrollCount +
					Data.Shells.Storage.NewShellsSlotCount;
			case GameNotificationType.League:
				return Data.Rank.AchievedNotClaimedRewardsCount;
			case GameNotificationType.Missions:
				return CountMissions(MissionState.Completed);
			case GameNotificationType.Store:
				BankService bankService = Services.sharedInstance.BankService;
				return bankService.GetCountFreeItems(ShopType.Chest) + bankService.GetCountFreeItems(ShopType.Coin) +
					bankService.GetCountFreeItems(ShopType.Gem) + bankService.GetCountFreeItems(ShopType.Card);
			case GameNotificationType.StoreFreeChests:
			case GameNotificationType.StoreFreeCoins:
			case GameNotificationType.StoreFreeGems:
			case GameNotificationType.StoreFreeCard:
				return CountFreeShopItems(type);
			default:
				return 0;
		}
	}

	// Free shop items whose cooldown is over.
	int CountFreeShopItems(GameNotificationType type) {
		int count = 0;
		foreach (ShopEntity item in shopItems) {
			bool isOfType = type == GameNotificationType.StoreFreeChests ? item.isFreeChest
				: type == GameNotificationType.StoreFreeCoins ? item.isFreeCoins
				: type == GameNotificationType.StoreFreeGems ? item.isFreeGems
				: item.isFreeCard;
			if (isOfType && !item.hasTimeRemaining) {
				count++;
			}
		}
		return count;
	}

	int CountMissions(MissionState state) {
		int count = 0;
		foreach (MissionEntity mission in missions) {
			if (mission.missionState.value == state) {
				count++;
			}
		}
		return count;
	}
}
