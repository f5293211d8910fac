/*
 * Drives a started game through taps and simulated waits to check the daily missions. It covers
 * the missions' saved states in prefs, the popup that binds mission entities to views, progress
 * from races, chests and energy use, claiming rewards, reload timers, and what survives a restart.
 * The helpers find mission entities by type in the mission context and parse a slot's saved state
 * from its prefs string. A race end is faked by creating a player entity that carries a race
 * result. Each test begins from LeagueTests.Start and relies on the missions it leaves loaded,
 * such as FirstPlace saved in slot 1 and EnemyDestroy waiting as Unavailable.
 */
using System.Linq;
using Entitas;
using UnityEngine;
using Xunit;

// The daily missions and their popup.
public class MissionsTests {
	/// <summary>
	/// Reads the prefs that the game wrote, through the shared services instance, so asserts see
	/// what a restart would load.
	/// </summary>
	static PrefsService Prefs => Services.sharedInstance.PrefsService;

	/// <summary>
	/// First throws when no loaded mission has the type, so a missing type fails the test at the
	/// lookup rather than at a later assert.
	/// </summary>
	static MissionEntity Mission(GameSession game, MissionType type) =>
		game.Contexts.mission.GetEntities(MissionMatcher.MissionType).First(m => m.missionType.value == type);

	/// <summary>
	/// A saved mission is a comma-separated string under K_MISSION_ plus the slot, and field 1
	/// holds the state as an int; "a,2,..." gives (MissionState)2. A missing key yields one empty
	/// field, so index 1 throws.
	/// </summary>
	static MissionState SavedState(int slot) => (MissionState) int.Parse(Prefs.GetString("K_MISSION_" + slot, "").Split(',')[1]);

	/// <summary>
	/// FindActive must find an active object at the path, or the GetComponent call fails; the text
	/// is compared exactly, including counters like "0/2".
	/// </summary>
	static string Text(GameSession game, string path) => game.Host.FindActive(path).GetComponent<TMPro.TMP_Text>().text;

	/// <summary>
	/// The half-second wait lets the popup open and bind its cells before the caller reads them.
	/// </summary>
	static void OpenPopup(GameSession game) {
		game.Tap("Missions/DailyMissionsButton(Clone)");
		game.Host.Wait(0.5f);
	}

	// Taps the reward screen until the game is back in the hangar.
	static void TapThrough(GameSession game) {
		// Capped at 20 taps, so a reward screen that never closes ends the loop and fails the
		// hangar assert below instead of hanging.
		for (int i = 0; i < 20 && game.State == GameState.Reward; i++) {
			game.Tap("Reward(Clone)/Tap");
			game.Host.Wait(0.5f);
		}
		Assert.Equal(GameState.HangarMain, game.State);
	}

	// What a race leaves for the missions: the player's result in the active mode.
	static void FinishRace(GameSession game, RaceResultType result) {
		// The mode is set before the player entity exists, so the missions count the race under
		// Default; the 0.1 s wait lets the systems react before the caller asserts.
		game.Contexts.game.ReplaceActiveGameMode(GameMode.Default);
		GameEntity player = game.Contexts.game.CreateEntity();
		player.isPlayer = true;
		player.AddRaceResult(result);
		game.Host.Wait(0.1f);
	}

	[Fact]
	public void TheHangarButtonOpensThePopupWithTheActiveMissionsAndTheDailyReward() {
		using var game = LeagueTests.Start();
		// Five missions carry a state after the start; slot 0 is saved Active and slot 4
		// Unavailable.
		Assert.Equal(5, game.Contexts.mission.GetEntities(MissionMatcher.MissionState).Length);
		Assert.Equal(MissionState.Active, SavedState(0));
		Assert.Equal(MissionState.Unavailable, SavedState(4));
		game.Tap("Missions/DailyMissionsButton(Clone)");
		game.Host.Wait(0.5f);
		Assert.Contains("DailyMissions(Clone)", game.Host.Screen());
		// UiHandler marks entities bound to the open popup: the daily reward entity is among the
		// five, and the Unavailable EnemyDestroy mission is not.
		var shown = game.Contexts.mission.GetEntities(MissionMatcher.UiHandler);
		Assert.Equal(5, shown.Length);
		Assert.All(shown, m => Assert.True(m.hasView));
		Assert.Contains(game.Contexts.mission.dailyMissionRewardEntity, shown);
		Assert.DoesNotContain(Mission(game, MissionType.EnemyDestroy), shown);
		Transform cells = game.Host.FindActive("DailyMissions(Clone)/Missions").transform;
		Assert.Equal(5, cells.childCount);
		Assert.Equal("0/2", Text(game, "Missions/DailyMissionReward(Clone)/Progress"));
		Assert.Equal("+5 宝石", Text(game, "Missions/DailyMissionReward(Clone)/Reward"));
		MissionEntity first = Mission(game, MissionType.GameModePlay);
		// GameModePlay's view is the second cell, index 1, of the five under Missions.
		Assert.Equal(cells.GetChild(1), first.view.value.Transform);
		// The bare DailyMission(Clone) path is expected to resolve to GameModePlay's cell,
		// matching the view checked above.
		Assert.Equal("GameModePlay", Text(game, "Missions/DailyMission(Clone)/Description"));
		Assert.Equal("0/2", Text(game, "Missions/DailyMission(Clone)/Progress"));
		Assert.Equal(Services.sharedInstance.MissionsService.GetRewardText(first.missionReward.value), Text(game, "Missions/DailyMission(Clone)/Reward"));
		// A mission at 0/2 shows no Claim button.
		Assert.Null(game.Host.FindActive("DailyMissions(Clone)/Missions/DailyMission(Clone)/Claim"));

		game.Tap("DailyMissions(Clone)/Close");
		game.Host.Wait(0.5f);
		Assert.DoesNotContain("DailyMissions(Clone)", game.Host.Screen());
		// Closing the popup unbinds every entity, leaving none with UiHandler.
		Assert.Empty(game.Contexts.mission.GetEntities(MissionMatcher.UiHandler));
	}

	[Fact]
	public void RacesChestsAndEnergyAdvanceMissionsAndCompletedOnesMoveTheDailyReward() {
		using var game = LeagueTests.Start();
		// One first place takes GameModePlay to 1 of its 2 plays and completes FirstPlace at once.
		FinishRace(game, RaceResultType.FirstPlace);
		Assert.Equal(1, Mission(game, MissionType.GameModePlay).quantity.value);
		Assert.Equal(MissionState.Active, Mission(game, MissionType.GameModePlay).missionState.value);
		Assert.Equal(MissionState.Completed, Mission(game, MissionType.FirstPlace).missionState.value);

		// The free chest advances OpenChest; the loop taps the reward screen like TapThrough but
		// skips its hangar check.
		game.Tap("Buttons/Shop");
		game.Host.Wait(0.5f);
		game.Tap("ShopFreeChestCell(Clone)/Get");
		for (int i = 0; i < 20 && game.State == GameState.Reward; i++) {
			game.Tap("Reward(Clone)/Tap");
			game.Host.Wait(0.5f);
		}
		// A player car with consumption 1 leaves AbilityMoreEnergyUse Active; raising it to 3,
		// flagging the car again and finishing a race completes it.
		CarEntity car = game.Contexts.car.CreateEntity();
		car.isPlayer = true;
		car.AddCarEnergy(5f);
		car.AddEnergyConsumption(1f);
		car.isReplaced = true;
		game.Host.Wait(0.1f);
		Assert.Equal(MissionState.Active, Mission(game, MissionType.AbilityMoreEnergyUse).missionState.value);
		car.ReplaceEnergyConsumption(3f);
		car.isReplaced = true;
		// Even a race where the player is destroyed counts as a GameModePlay play, taking it to 2
		// of 2.
		FinishRace(game, RaceResultType.PlayerDestroyed);
		Assert.Equal(MissionState.Completed, Mission(game, MissionType.OpenChest).missionState.value);
		Assert.Equal(MissionState.Completed, Mission(game, MissionType.AbilityMoreEnergyUse).missionState.value);
		Assert.Equal(MissionState.Completed, Mission(game, MissionType.GameModePlay).missionState.value);
		// Four missions are now Completed (FirstPlace, OpenChest, AbilityMoreEnergyUse,
		// GameModePlay), and the counter reads 4 while the daily reward sits at its target of 2.
		Assert.Equal(2, game.Contexts.mission.dailyMissionRewardEntity.quantity.value);
		Assert.Equal(4, Prefs.GetInt("K_COMPLETED_MISSIONS_COUNTER", 0));

		// The restart reloads from prefs: completed and unavailable states, the reward progress
		// and the fulfilled flag all persist.
		game.Restart();
		Assert.Equal(MissionState.Completed, Mission(game, MissionType.FirstPlace).missionState.value);
		Assert.Equal(MissionState.Unavailable, Mission(game, MissionType.EnemyDestroy).missionState.value);
		Assert.Equal(2, game.Contexts.mission.dailyMissionRewardEntity.quantity.value);
		Assert.True(Services.sharedInstance.MissionsService.IsDailyRewardFullfilled);
	}

	[Fact]
	public void AClaimedMissionGrantsItsRewardThenReloadsAfterItsTimerAndAWaitingOneTakesItsPlace() {
		using var game = LeagueTests.Start();
		// Completing FirstPlace first is what gives its cell a Claim button in the popup.
		FinishRace(game, RaceResultType.FirstPlace);
		OpenPopup(game);
		MissionEntity done = Mission(game, MissionType.FirstPlace);
		MissionRewardWeight reward = done.missionReward.value;
		game.Tap("DailyMission(Clone)/Claim");
		Assert.Equal(GameState.Reward, game.State);
		// The claim creates exactly one reward card, since Single throws on any other count. Its
		// quantity equals the mission's reward count, and a Card-type reward comes out as an
		// ability card.
		BaseRewardCardResult granted = game.Contexts.ui.GetGroup(UiMatcher.Rewards).GetSingleEntity().rewards.value.Single();
		Assert.Equal(reward.count, granted.quantity);
		Assert.Equal(reward.type == MissionRewardWeightType.Card, granted is AbilityRewardCardResult);
		// The claimed mission turns Inactive with a reload timer and is saved so in slot 1, while
		// the waiting EnemyDestroy mission becomes Active in its place.
		Assert.Equal(MissionState.Inactive, done.missionState.value);
		Assert.True(done.hasTimeRemaining);
		Assert.Equal(MissionState.Inactive, SavedState(1));
		MissionEntity waiting = Mission(game, MissionType.EnemyDestroy);
		Assert.Equal(MissionState.Active, waiting.missionState.value);

		// Back from the reward screen the popup is open again; the newly active mission is bound
		// and the reloading one is not.
		TapThrough(game);
		Assert.Contains("DailyMissions(Clone)", game.Host.Screen());
		Assert.True(waiting.hasUiHandler);
		Assert.False(done.hasUiHandler);
		// After the reload time the timer is gone and the same entity now holds the next type,
		// AbilityClassUse, still Inactive.
		game.Host.Wait(Data.Missions.missionReloadTime);
		Assert.False(done.hasTimeRemaining);
		Assert.Equal(MissionType.AbilityClassUse, done.missionType.value);
		Assert.Equal(MissionState.Inactive, done.missionState.value);
		Assert.Equal(6, Prefs.GetInt("K_SAVED_MISSION_INDEX", 0));
	}

	[Fact]
	public void TheDailyRewardIsClaimedOnceItsMissionsAreDoneAndTheNextStepIsSaved() {
		using var game = LeagueTests.Start();
		// The first win completes FirstPlace (1 of 2) and leaves GameModePlay at 1, so the reward
		// has no Claim yet. The second win completes GameModePlay, making it 2/2.
		FinishRace(game, RaceResultType.FirstPlace);
		OpenPopup(game);
		Assert.Null(game.Host.FindActive("DailyMissionReward(Clone)/Claim"));
		game.Tap("DailyMissions(Clone)/Close");
		FinishRace(game, RaceResultType.FirstPlace);
		OpenPopup(game);
		Assert.Equal("2/2", Text(game, "DailyMissionReward(Clone)/Progress"));

		game.Tap("DailyMissionReward(Clone)/Claim");
		// The gem count reads 5, matching the +5 step shown before the claim.
		Assert.Equal(5, game.Contexts.meta.gemsEntity.integer.value);
		TapThrough(game);
		// The reward moves to its next step with a target of 3 and a new reward text, and shows no
		// Claim at 0.
		Assert.Equal("0/3", Text(game, "DailyMissionReward(Clone)/Progress"));
		Assert.Equal("+50 金币", Text(game, "DailyMissionReward(Clone)/Reward"));
		Assert.Null(game.Host.FindActive("DailyMissionReward(Clone)/Claim"));

		// After the restart the gems, the new step's 0/3, the saved step index 1 and
		// GameModePlay's Completed state are all loaded back.
		game.Restart();
		Assert.Equal(5, game.Contexts.meta.gemsEntity.integer.value);
		Assert.Equal((0, 3), (game.Contexts.mission.dailyMissionRewardEntity.quantity.value, game.Contexts.mission.dailyMissionRewardEntity.quantity.maxValue));
		Assert.Equal(1, Prefs.GetInt("K_DAILY_REWARD_INDEX", 0));
		Assert.Equal(MissionState.Completed, Mission(game, MissionType.GameModePlay).missionState.value);
	}

	[Fact]
	public void ASavedReloadingMissionWaitsForTheTimeCheckAndThePopupAfterARestart() {
		using var game = LeagueTests.Start();
		// Rewrites slot 1 in place: field 1 becomes Inactive and field 7 a timestamp two seconds
		// ahead of now; the other fields stay as saved.
		string[] saved = Prefs.GetString("K_MISSION_1", "").Split(',');
		saved[1] = ((int) MissionState.Inactive).ToString();
		saved[7] = (Services.sharedInstance.TimeService.Timestamp() + 2).ToString();
		Prefs.SetString("K_MISSION_1", string.Join(",", saved));
		game.Restart();
		// The reloading mission loads Inactive and asks for a time check, and the service reports
		// every mission's time as verified.
		MissionEntity reloading = Mission(game, MissionType.FirstPlace);
		Assert.Equal(MissionState.Inactive, reloading.missionState.value);
		Assert.True(reloading.isTimeValidationRequested);
		Assert.True(Services.sharedInstance.MissionsService.IsAllMissionsTimeVerified);
		// Three seconds, past the saved time, still leave the timer in place, so waiting alone
		// does not finish the reload.
		game.Host.Wait(3);
		Assert.True(reloading.hasTimeRemaining);

		game.Tap("Missions/DailyMissionsButton(Clone)");
		// With the popup open the reload completes: the timer goes and the entity comes back as an
		// Active AbilityClassUse mission.
		game.Host.Wait(3.5f);
		Assert.False(reloading.hasTimeRemaining);
		Assert.Equal(MissionType.AbilityClassUse, reloading.missionType.value);
		Assert.Equal(MissionState.Active, reloading.missionState.value);
	}

	[Fact]
	public void WithoutInternetThePopupStaysClosed() {
		using var game = LeagueTests.Start();
		// The finally block restores reachability even if the tap throws, so later tests keep a
		// network.
		Application.reachability = NetworkReachability.NotReachable;
		try {
			game.Tap("Missions/DailyMissionsButton(Clone)");
			game.Host.Wait(0.5f);
		} finally {
			Application.reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}
		Assert.DoesNotContain("DailyMissions(Clone)", game.Host.Screen());
	}
}
