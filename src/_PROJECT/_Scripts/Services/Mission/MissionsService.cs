using System;
using System.Collections.Generic;
using System.Linq;
using Entitas;

// The daily missions. Data.Missions.dailyMissionsCount missions are kept in prefs, one slot each (K_MISSION_<slot>):
// "index,state,fullfilled,rewardType,rewardCurrency,rewardRarity,rewardCount,unlockTimestamp". The index is the mission's
// place in missionsSequence then (looping) loopedMissions, which gives its type, count and special values.
// A mission reloading after its claim keeps its end time; on a restart or focus its timer is set again from it and
// waits for a time validation (popup open only when all are verified).
public sealed class MissionsService : Service {
	const string KMission = "K_MISSION_";
	const string KSavedMissionIndex = "K_SAVED_MISSION_INDEX";
	const string KCompletedMissionsCounter = "K_COMPLETED_MISSIONS_COUNTER";
	const string KDailyRewardIndex = "K_DAILY_REWARD_INDEX";
	const string KDailyRewardFullfilled = "K_DAILY_REWARD_FULLFILLED";

	static readonly string[] CurrencyNames = { "", "金币", "宝石", "齿轮" };

	readonly PrefsService prefsService;
	readonly ITimeService timeService;
	readonly IGroup<MissionEntity> missions;
	readonly IGroup<MissionEntity> timedMissions;
	readonly IGroup<MissionEntity> validationRequests;

	public MissionsService(Contexts contexts, PrefsService prefsService, ITimeService timeService) : base(contexts) {
		this.prefsService = prefsService;
		this.timeService = timeService;
		missions = contexts.mission.GetGroup(MissionMatcher.MissionState);
		timedMissions = contexts.mission.GetGroup(MissionMatcher.TimeRemaining);
		validationRequests = contexts.mission.GetGroup(MissionMatcher.TimeValidationRequested);
	}

	public int ActiveMissionsCount {
		get { return missions.Count(m => m.missionState.value == MissionState.Active); }
	}

	public int CompletedMissionsCount {
		get { return missions.Count(m => m.missionState.value == MissionState.Completed); }
	}

	// Completed missions counted towards the daily reward.
	public int CompletedMissionsCounter {
		get { return prefsService.GetInt(KCompletedMissionsCounter, 0); }
		set { prefsService.SetInt(KCompletedMissionsCounter, value); }
	}

	// The index of the next mission to generate.
	public int SavedMissionIndex {
		get { return prefsService.GetInt(KSavedMissionIndex, 0); }
		set { prefsService.SetInt(KSavedMissionIndex, value); }
	}

	// The step of dailyRewardsSequence then (looping) loopedDailyRewards.
	public int CurrentDailyRewardIndex {
		get { return prefsService.GetInt(KDailyRewardIndex, 0); }
		set { prefsService.SetInt(KDailyRewardIndex, value); }
	}

	public List<MissionEntity> TimedMissions {
		get { return new List<MissionEntity>(timedMissions.GetEntities()); }
	}

	public bool IsAllMissionsTimeVerified {
		get {
			return validationRequests.All(m => m.hasTimeValidationStatus && m.timeValidationStatus.value == TimeValidationStatus.Success);
		}
	}

	public bool IsDailyRewardFullfilled {
		get {
			DailyMissionReward reward = GetDailyMissionReward();
			return reward != null && reward.fullfilledMissions >= reward.missionsCount;
		}
	}

	// The saved missions by slot (null for an empty slot), or null when none is saved.
	public List<BaseMission> GetSavedMissions() {
		var saved = new List<BaseMission>();
		for (int slot = 0; slot < Data.Missions.dailyMissionsCount; slot++) {
			saved.Add(LoadMission(slot));
		}
		return saved.Exists(m => m != null) ? saved : null;
	}

	public void SaveMission(MissionEntity mission) {
		WriteMission(FindSlot(mission.integer.value), mission);
	}

	// Puts the next mission of the sequence in the entity's place (its state is the caller's).
	public void GenerateNewMission(MissionEntity mission) {
		int slot = FindSlot(mission.integer.value);
		int index = SavedMissionIndex;
		SavedMissionIndex = index + 1;
		BaseMission m = GetMission(index);

		mission.ReplaceInteger(index);
		mission.ReplaceMissionType(m.missionType);
		mission.ReplaceMissionReward(m.GetReward());
		mission.ReplaceQuantity(0, m.count);
		if (mission.hasCarClass) {
			mission.RemoveCarClass();
		}
		if (mission.hasCarEnergy) {
			mission.RemoveCarEnergy();
		}
		if (mission.hasGameMode) {
			mission.RemoveGameMode();
		}
		AddSpecialComponents(mission, m);
		WriteMission(slot, mission);
	}

	public void AddSpecialComponents(MissionEntity mission, BaseMission m) {
		switch (m.missionType) {
			case MissionType.AbilityClassUse:
			case MissionType.EnemyClassDestroy:
				mission.AddCarClass(m.carClass);
				break;
			case MissionType.AbilityMoreEnergyUse:
			case MissionType.AbilityLessEnergyUse:
				mission.AddCarEnergy(m.energy);
				break;
			case MissionType.FirstPlace:
			case MissionType.GameModePlay:
			case MissionType.StayingAlive:
				mission.AddGameMode(m.gameMode);
				break;
		}
	}

	// A reloading mission gets its timer from its saved end time, then waits for a time validation.
	public void CheckMissionTime(MissionEntity mission, BaseMission m) {
		if (m.unlockTimestamp == 0L) {
			return;
		}
		mission.ReplaceTimeRemaining(Math.Max(0L, m.unlockTimestamp - timeService.Timestamp()));
		if (mission.hasTimeValidationStatus) {
			mission.RemoveTimeValidationStatus();
		}
		mission.isTimeValidationRequested = false;
		mission.isTimeValidationRequested = true;
	}

	// The mission to show next in the popup.
	public MissionEntity GetNewMission() {
		return GetLeastTimedMission(missions);
	}

	// Of the missions not shown and waiting (Unavailable or Inactive), the first ready one, else the one ready soonest.
	public MissionEntity GetLeastTimedMission(IGroup<MissionEntity> group) {
		return group
			.Where(m => !m.hasUiHandler && m.hasMissionState &&
			            (m.missionState.value == MissionState.Unavailable || m.missionState.value == MissionState.Inactive))
			.OrderBy(m => m.hasTimeRemaining ? m.timeRemaining.value : 0f)
			.ThenBy(m => m.integer.value)
			.FirstOrDefault();
	}

	// The current daily reward step with its progress, or null before the first one is saved.
	public DailyMissionReward GetDailyMissionReward() {
		if (!prefsService.HasKey(KDailyRewardIndex)) {
			return null;
		}
		int index = CurrentDailyRewardIndex;
		List<DailyMissionReward> sequence = Data.Missions.dailyRewardsSequence;
		List<DailyMissionReward> looped = Data.Missions.loopedDailyRewards;
		DailyMissionReward data = index < sequence.Count ? sequence[index] : looped[(index - sequence.Count) % looped.Count];
		return new DailyMissionReward {
			missionsCount = data.missionsCount, reward = data.reward, fullfilledMissions = prefsService.GetInt(KDailyRewardFullfilled, 0)
		};
	}

	// The fulfilled daily reward is claimed: the next step starts with no mission done.
	public void ClaimDailyReward(MissionEntity rewardEntity) {
		ClaimReward(rewardEntity.dailyMissionReward.value.reward);
		CurrentDailyRewardIndex += 1;
		CompletedMissionsCounter = 0;
		contexts.mission.completedMissionsCountEntity.ReplaceInteger(0);
		prefsService.SetInt(KDailyRewardFullfilled, 0);
		DailyMissionReward next = GetDailyMissionReward();
		rewardEntity.ReplaceDailyMissionReward(next);
		rewardEntity.ReplaceQuantity(0, next.missionsCount);
	}

	// A mission's or the daily reward is granted on the reward screen, which then opens the popup again.
	public void ClaimReward(MissionRewardWeight reward) {
		BaseRewardCardResult result;
		if (reward.type == MissionRewardWeightType.Card) {
			List<CardData> cards = Data.Cards.cards.FindAll(c => c.cardRarityType == reward.rarityType && c.IsUnlockedByBoss);
			result = new AbilityRewardCardResult { abilityType = cards[UnityEngine.Random.Range(0, cards.Count)].type, quantity = reward.count };
		} else {
			result = new MoneyRewardCardResult { currencyType = reward.currencyType, quantity = reward.count };
		}
		Services.sharedInstance.RewardService.AddRewardsToPlayer(new List<BaseRewardCardResult> { result }, true,
			new RewardService.RewardInfo(RewardService.RewardType.Mission, ChestType.Advertisement), PopupType.DailyMissions);
	}

	public string GetRewardText(MissionRewardWeight reward) {
		string name = reward.type == MissionRewardWeightType.Card ? reward.rarityType.ToString() : GetCurrencyName(reward.currencyType);
		return "+" + reward.count + " " + name;
	}

	public void SaveDailyMissionReward(MissionEntity rewardEntity) {
		prefsService.SetInt(KDailyRewardFullfilled, rewardEntity.quantity.value);
	}

	public void CreateDailyMissionsButton() {
		MissionEntity button = contexts.mission.CreateEntity();
		button.AddAsset(Data.Assets.screens[ScreenType.Hangar].elements[ScreenElementType.DailyMissionsButton]);
		button.isButton = true;
	}

	public void CreateMissionsPopup() {
		UiEntity popup = contexts.ui.CreateEntity();
		popup.AddPopup(PopupType.DailyMissions);
		popup.AddAsset(Data.Assets.popups[PopupType.DailyMissions].popup);
		popup.AddParent(GameController.Instance.UiRoot, false);
		popup.isBlur = true;
	}

	public string GetCurrencyName(CurrencyType type) {
		return CurrencyNames[(int) type];
	}

	BaseMission GetMission(int index) {
		List<BaseMission> sequence = Data.Missions.missionsSequence;
		List<BaseMission> looped = Data.Missions.loopedMissions;
		return index < sequence.Count ? sequence[index] : looped[(index - sequence.Count) % looped.Count];
	}

	// The slot that holds the mission of this index, else the first empty one.
	int FindSlot(int index) {
		int empty = -1;
		for (int slot = 0; slot < Data.Missions.dailyMissionsCount; slot++) {
			string saved = prefsService.GetString(KMission + slot, "");
			if (saved.Length == 0) {
				empty = empty < 0 ? slot : empty;
			} else if (int.Parse(saved.Split(',')[0]) == index) {
				return slot;
			}
		}
		return empty;
	}

	void WriteMission(int slot, MissionEntity mission) {
		MissionRewardWeight reward = mission.missionReward.value;
		long unlockTimestamp = mission.hasTimeRemaining ? timeService.Timestamp() + (long) Math.Ceiling(mission.timeRemaining.value) : 0L;
		prefsService.SetString(KMission + slot, string.Join(",", mission.integer.value, (int) mission.missionState.value, mission.quantity.value,
			(int) reward.type, (int) reward.currencyType, (int) reward.rarityType, reward.count, unlockTimestamp));
	}

	BaseMission LoadMission(int slot) {
		string saved = prefsService.GetString(KMission + slot, "");
		if (saved.Length == 0) {
			return null;
		}
		long[] values = Array.ConvertAll(saved.Split(','), long.Parse);
		BaseMission data = GetMission((int) values[0]);
		return new BaseMission {
			missionType = data.missionType, count = data.count, carClass = data.carClass, energy = data.energy, gameMode = data.gameMode,
			index = (int) values[0],
			missionState = (MissionState) values[1],
			fullfilledCount = (int) values[2],
			reward = new MissionRewardWeight {
				type = (MissionRewardWeightType) values[3], currencyType = (CurrencyType) values[4], rarityType = (RarityType) values[5],
				count = (int) values[6]
			},
			unlockTimestamp = values[7]
		};
	}
}
