/*
 * These tests check the league's link rewards, the rank and league lookups, and the clans unlock.
 * Each test seeds saved prefs and restarts, then drives a GameSession by tapping paths and waiting
 * in simulated time. It then checks ECS components, saved prefs and which objects are active on
 * screen. Start is the shared entry point, and every test that changes saved state restarts
 * afterwards so the hangar rebuilds from prefs.
 */
using System;
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using Xunit;

// The league (ranks and link rewards) and clans.
public class LeagueTests {
	// A game past the tutorial whose saved rank is the given one (as races left it).
	internal static GameSession Start(int rank = 10) {
		// The session already exists when the prefs are written, so the tutorial index and rank
		// only take effect through the Restart below.
		var game = new GameSession();
		Services.sharedInstance.PrefsService.SetInt("K_TUTORIAL_INDEX", 1);
		Services.sharedInstance.PrefsService.SetInt("K_RANK", rank);
		game.Restart();
		return game;
	}

	/// <summary>
	/// Looked up at each use, so it follows whatever Services.sharedInstance holds at that moment.
	/// </summary>
	static PrefsService Prefs => Services.sharedInstance.PrefsService;

	[Fact]
	public void AReachedRewardIsClaimedOnceAndTheClaimIsSaved() {
		using var game = Start(30);
		game.Tap("Buttons/League");
		game.Host.Wait(0.5f);
		// Opening the league screen creates seven link entities.
		Assert.Equal(7, game.Contexts.league.GetGroup(LeagueMatcher.LeagueLink).count);
		Assert.Contains("10 宝石", game.Host.Screen());
		Assert.NotNull(game.Host.FindActive("Chest(Clone)/Active/Claim"));

		// The currency claim leaves exactly 100 coins, saves LEAGUE_REWARD_20 and hides that claim
		// button, so each link's claim is kept under its own key.
		game.Tap("Currency(Clone)/Active/Claim");
		Assert.Equal(100, game.Contexts.meta.coinsEntity.integer.value);
		Assert.True(Prefs.GetBool("LEAGUE_REWARD_20", false));
		Assert.Null(game.Host.FindActive("Currency(Clone)/Active/Claim"));

		// The chest claim needs a wait before the state becomes Reward, and it adds coins on top
		// of the 100.
		game.Tap("Chest(Clone)/Active/Claim");
		game.Host.Wait(0.5f);
		Assert.Equal(GameState.Reward, game.Contexts.game.gameState.state);
		Assert.True(Prefs.GetBool("LEAGUE_REWARD_30", false));
		Assert.True(game.Contexts.meta.coinsEntity.integer.value > 100);

		// After a restart both claims come back from prefs: no claim buttons show, and the chest
		// shows its Claimed object.
		game.Restart();
		game.Tap("Buttons/League");
		game.Host.Wait(0.5f);
		Assert.Null(game.Host.FindActive("Currency(Clone)/Active/Claim"));
		Assert.Null(game.Host.FindActive("Chest(Clone)/Active/Claim"));
		Assert.NotNull(game.Host.FindActive("Chest(Clone)/Claimed"));
	}

	[Fact]
	public void TheRankMarkerStandsInTheLinkOfTheCurrentRank() {
		using var game = Start(25);
		game.Tap("Buttons/League");
		game.Host.Wait(0.5f);
		Assert.Contains("LeagueRank(Clone)", game.Host.Screen());
		// The marker's text is the saved rank, 25.
		Assert.Equal("25", game.Host.FindActive("Rank/LeagueRank(Clone)/Value").GetComponent<TMPro.TextMeshProUGUI>().text);
	}

	[Fact]
	public void ADefaultRaceMovesTheRankByItsPlaceAndCountsForTheMissions() {
		using var game = Start(10);
		game.Tap("Buttons/Play");
		game.Host.Wait(0.5f);
		game.Tap("Default(Clone)/Play");
		// Polls one simulated second at a time for at most 120 seconds and stops as soon as Result
		// is reached. The assert below fails if the race ran longer.
		for (int i = 0; i < 120 && game.Contexts.game.gameState.state != GameState.Result; i++) {
			game.Host.Wait(1);
		}
		Assert.Equal(GameState.Result, game.Contexts.game.gameState.state);
		int place = Array.Find(game.Contexts.game.GetEntities(GameMatcher.Place), e => e.isPlayer).place.value;
		// The expected rank is 10 plus the league-1 delta for the player's place. For first place
		// that is 10 + 10 = 20, using the delta asserted in the next test.
		int rank = 10 + Services.sharedInstance.RankService.GetRankDeltaForPlaceByLeague(1, place, GameMode.Default);
		Assert.Equal(rank, game.Contexts.meta.rankEntity.integer.value);
		Assert.Equal(rank, Prefs.GetInt("K_RANK", 0));
		// The finished race counts once toward the GameModePlay mission.
		MissionEntity races = Array.Find(game.Contexts.mission.GetEntities(MissionMatcher.MissionType), m => m.missionType.value == MissionType.GameModePlay);
		Assert.Equal(1, races.quantity.value);
	}

	[Fact]
	public void RankMovesByPlaceAndLeagueAndTheHighestRankKeepsRewardsReached() {
		using var game = Start(28);
		RankService rank = Services.sharedInstance.RankService;
		MetaEntity rankEntity = game.Contexts.meta.rankEntity;
		Assert.Equal(1, rank.GetCurrentLeague());
		// League 1 first place gives +10, league 5 fourth place gives −6, and Pursuit gives no
		// change.
		Assert.Equal(10, rank.GetRankDeltaForPlaceByLeague(1, 1, GameMode.Default));
		Assert.Equal(-6, rank.GetRankDeltaForPlaceByLeague(5, 4, GameMode.Default));
		Assert.Equal(0, rank.GetRankDeltaForPlaceByLeague(1, 1, GameMode.Pursuit));

		// 28 + 10 = 38 is in league 2. Then 30 plus the league-2 fourth-place delta comes to the
		// 26 read back after the restart, which is league 1 again.
		rankEntity.ReplaceInteger(28 + rank.GetRankDeltaForPlaceByLeague(1, 1, GameMode.Default));
		Assert.Equal(2, rank.GetCurrentLeague());
		rankEntity.ReplaceInteger(30 + rank.GetRankDeltaForPlaceByLeague(2, 4, GameMode.Default));
		Assert.Equal(1, rank.GetCurrentLeague());
		Assert.Equal(3, rank.GetLeagueForRank(60));

		game.Restart();
		// The current rank drops to 26 but the highest rank stays 38. Link 3 of the first league
		// is therefore still achieved, while the second league's first link is not.
		Assert.Equal(26, game.Contexts.meta.rankEntity.integer.value);
		Assert.Equal(38, Services.sharedInstance.RankService.GetMaxAchievedRank());
		Assert.True(Data.Rank.leagueChain[0].links[3].IsAchieved);
		Assert.False(Data.Rank.leagueChain[1].links[0].IsAchieved);
	}

	[Fact]
	public void ClaimingTheClansLinkOpensTheClansButtonAndLowersTheLeagueBadge() {
		using var game = Start(55);
		string Badge() => game.Host.FindActive("Buttons/League/Alert/Count").GetComponent<TMPro.TMP_Text>().text;
		// The badge text is parsed so that it can be compared with one less after the claim.
		int rewards = int.Parse(Badge());
		Assert.NotNull(game.Host.FindActive("Buttons/Clans/Inactive"));
		game.Tap("Buttons/League");
		game.Host.Wait(0.5f);
		game.Tap("Clans(Clone)/Active/Claim");
		game.Tap("League(Clone)/Buttons/Main");
		game.Host.Wait(0.5f);
		Assert.Equal((rewards - 1).ToString(), Badge());
		Assert.NotNull(game.Host.FindActive("Buttons/Clans/Active"));
	}

	[Fact]
	public void ClansSendOnlyTheirEventAndAVideoRequest() {
		using var game = Start();
		Services.sharedInstance.PrefsService.SetBool("LEAGUE_REWARD_50", true); // the Clans link's reward claimed: the button opens
		game.Restart();
		var events = new List<string>();
		// Records the name of each analytics event entity as it is added to the group.
		game.Contexts.analytics.GetGroup(AnalyticsMatcher.FirebaseEvent).OnEntityAdded += (g, e, i, c) => events.Add(e.firebaseEvent.name);
		var logs = new List<string>();
		Action<string, string, LogType> log = (text, stack, type) => logs.Add(text);
		Application.logMessageReceived += log;
		try {
			game.Tap("Buttons/Clans");
		} finally {
			// Removed in finally so the handler does not outlive this test even when the tap
			// throws.
			Application.logMessageReceived -= log;
		}
		// Only the clans event is created, and the game stays in HangarMain.
		Assert.Equal(new[] { "clans_enter" }, events);
		Assert.Contains("[QuadeRen] showTriggerCDAD intervalpanel -> 1", logs);
		Assert.Equal(GameState.HangarMain, game.Contexts.game.gameState.state);
	}
}
