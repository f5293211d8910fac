/*
 * Play time is tracked in three parts. savedGameSeconds is read once, at construction. runSeconds
 * adds up the finished spans between resumes and pauses. runStart marks when the current span
 * began. TotalGameSeconds joins them, counting the open span only while the game is not paused.
 * Every counter change writes both that counter and the total play time to prefs, and OnDestroy
 * must run at teardown so the last span is also saved.
 */
using System;
using UnityEngine;

// The player's lifetime counters: one stats entity each, its Integer kept in prefs (K_STATS_<name>); this session
// counts itself. FirstPlaceRaceCountInDay starts again from 0 on a new day.
public sealed class StatsService : Service {
	const string KTotalGameSeconds = "K_TOTAL_GAME_SECONDS";
	const string KStats = "K_STATS_";
	const string KStatsDay = "K_STATS_DAY";

	readonly PrefsService prefsService;
	readonly int savedGameSeconds;
	float runSeconds;
	float runStart;
	bool paused;

	public StatsService(Contexts contexts, PrefsService prefsService, AnalyticsService analyticsService, InternetService internetService) : base(contexts) {
		this.prefsService = prefsService;
		savedGameSeconds = prefsService.GetInt(KTotalGameSeconds, 0);
		runStart = Time.realtimeSinceStartup;

		string today = DateTime.Now.ToString("yyyy-MM-dd");
		// The default passed is today, so a first run with no saved day counts as the same day and
		// deletes nothing.
		if (prefsService.GetString(KStatsDay, today) != today) {
			// The deletion comes before the counters are created, so the FirstPlaceRaceCountInDay
			// counter below loads 0.
			prefsService.DeleteKey(KStats + "FirstPlaceRaceCountInDay");
		}
		prefsService.SetString(KStatsDay, today);

		CreateCounter("BotsDestroyed", e => e.isBotsDestroyed = true);
		CreateCounter("BucksSpend", e => e.isBucksSpend = true);
		CreateCounter("CarJumpCount", e => e.isCarJumpCount = true);
		CreateCounter("CharacterDanceCount", e => e.isCharacterDanceCount = true);
		CreateCounter("CoinsSpend", e => e.isCoinsSpend = true);
		CreateCounter("CopsDestroyed", e => e.isCopsDestroyed = true);
		CreateCounter("CountRace", e => e.isCountRace = true);
		CreateCounter("FirstPlaceRaceCount", e => e.isFirstPlaceRaceCount = true);
		CreateCounter("FirstPlaceRaceCountInDay", e => e.isFirstPlaceRaceCountInDay = true);
		CreateCounter("GemsSpend", e => e.isGemsSpend = true);
		CreateCounter("MissionsCompletedCount", e => e.isMissionsCompletedCount = true);
		CreateCounter("OpenedChests", e => e.isOpenedChests = true);
		CreateCounter("PurchaseCount", e => e.isPurchaseCount = true);
		CreateCounter("VideoWatched", e => e.isVideoWatched = true);
		StatsEntity sessions = CreateCounter("SessionsCount", e => e.isSessionsCount = true);
		// ReplaceInteger fires the counter's OnComponentReplaced handler, so the raised session
		// count is written to prefs at once.
		sessions.ReplaceInteger(sessions.integer.value + 1);

		// The play time is saved with each counter, when the game is paused (sent to the background) and at quit;
		// it stands still while the game is paused.
		contexts.game.GetGroup(GameMatcher.GamePause).OnEntityAdded += (group, entity, index, component) => {
			// This closes the running span. For example, a resume at 100 s and a pause at 160 s
			// add 60 to runSeconds.
			runSeconds += Time.realtimeSinceStartup - runStart;
			paused = true;
			SaveGameSeconds();
		};
		contexts.game.GetGroup(GameMatcher.GamePause).OnEntityRemoved += (group, entity, index, component) => {
			// A new span starts at resume, so the time spent paused is never counted.
			runStart = Time.realtimeSinceStartup;
			paused = false;
		};
	}

	// Seconds played over all sessions.
	public int TotalGameSeconds {
		// The float sum is truncated. For example, saved 3600 plus runSeconds 59.7 plus an open
		// span of 0.5 gives 3660.
		get { return savedGameSeconds + (int) (runSeconds + (paused ? 0 : Time.realtimeSinceStartup - runStart)); }
	}

	/// <summary>
	/// Without this call, the time since the last counter change or pause is never written.
	/// </summary>
	public void OnDestroy() {
		SaveGameSeconds();
	}

	void SaveGameSeconds() {
		prefsService.SetInt(KTotalGameSeconds, TotalGameSeconds);
	}

	StatsEntity CreateCounter(string name, Action<StatsEntity> mark) {
		StatsEntity entity = contexts.stats.CreateEntity();
		mark(entity);
		// The value is added before the handler is attached, so loading the saved value does not
		// write it straight back.
		entity.AddInteger(prefsService.GetInt(KStats + name, 0));
		entity.OnComponentReplaced += (e, index, previousComponent, newComponent) => {
			if (newComponent is IntegerComponent integer) {
				prefsService.SetInt(KStats + name, integer.value);
				// Saving play time on every counter change keeps the stored total close to current
				// even when no pause or quit happens.
				SaveGameSeconds();
			}
		};
		return entity;
	}
}
