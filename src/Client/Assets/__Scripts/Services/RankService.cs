using System;
using System.Collections.Generic;
using UnityEngine;

// The player's rank (cups): the meta rank entity, created here with its league and kept in prefs (K_RANK, and the highest
// rank reached in K_MAX_ACHIEVED_RANK). League n (1-based) of Data.Rank.leagueChain holds the ranks from the previous
// league's LeagueRank up to below its own; past the last league is the master league (leagueChain.Count + 1).
public sealed class RankService : Service {
	const string KRank = "K_RANK";
	const string KMaxAchievedRank = "K_MAX_ACHIEVED_RANK";

	readonly PrefsService prefsService;

	public RankService(Contexts contexts, PrefsService prefsService) : base(contexts) {
		this.prefsService = prefsService;

		int rank = prefsService.GetInt(KRank, Data.Rank.defaultRank);
		MetaEntity rankEntity = contexts.meta.CreateEntity();
		rankEntity.isRank = true;
		rankEntity.AddInteger(rank);
		rankEntity.AddActualInteger(rank);
		rankEntity.AddLeague(GetLeagueForRank(rank));
		rankEntity.OnComponentReplaced += (e, index, previousComponent, newComponent) => {
			if (newComponent is IntegerComponent integer) {
				prefsService.SetInt(KRank, integer.value);
				prefsService.SetInt(KMaxAchievedRank, Math.Max(integer.value, prefsService.GetInt(KMaxAchievedRank, 0)));
			}
		};
	}

	public int GetLeagueForRank(int rank) {
		List<League> leagues = Data.Rank.leagueChain;
		int league = 1;
		while (league <= leagues.Count && rank >= leagues[league - 1].LeagueRank) {
			league++;
		}
		return league;
	}

	public int GetCurrentLeague() {
		return GetLeagueForRank(contexts.meta.rankEntity.integer.value);
	}

	public int GetMaxAchievedRank() {
		return Math.Max(prefsService.GetInt(KMaxAchievedRank, 0), contexts.meta.rankEntity.integer.value);
	}

	// Rank points for a place (1-based) in a league: only Default races move the rank. Rows are leagues, columns places;
	// the last row serves the leagues past it.
	public int GetRankDeltaForPlaceByLeague(int league, int place, GameMode mode) {
		if (mode != GameMode.Default) {
			return 0;
		}
		int[,] deltas = Data.Rank.defaultRanksDeltaForPlaceByLeague;
		return deltas[Mathf.Clamp(league, 1, deltas.GetLength(0)) - 1, Mathf.Clamp(place, 1, deltas.GetLength(1)) - 1];
	}
}
