/*
 * Holds the league ladder configuration as an asset: the ordered leagues with their reward links,
 * a master league, a default rank and two league-by-place tables. The counting properties walk
 * every link of every league in leagueChain and ask each link for its persisted state, so each
 * read queries the prefs and rank services once per link. ClansLink and GetLinkForGameMode search
 * Data.Rank.leagueChain rather than this instance's own list.
 */
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;
using Sirenix.Serialization;

[CreateAssetMenu(fileName = "Rank Data", menuName = "Data/Rank/Rank Data")]
public sealed class RankData : SerializedScriptableObject
{
    public List<League> leagueChain;
    public League masterLeague;
    public int defaultRank;
    
    [HeaderAttribute("Default ranks")]
    [OdinSerialize]
    [TableMatrix(VerticalTitle = "League", HorizontalTitle = "Place")]
    public int[,] defaultRanksDeltaForPlaceByLeague;
    
    [HeaderAttribute("PvP ranks")]
    [OdinSerialize]
    [TableMatrix(VerticalTitle = "League", HorizontalTitle = "Place")]
    public int[,] pvpRanksDeltaForPlaceByLeague;
    
    public int AchievedNotClaimedRewardsCount
    {
        get
        {
            int count = 0;
            for (int i = 0; i < leagueChain.Count; i++)
            {
                foreach (var link in leagueChain[i].links)
                {
                    // Counts links whose rank has been reached but whose claimed flag is still
                    // false, skipping game mode unlocks. Example: max rank 200 with unclaimed
                    // links at 100 and 150 gives 2.
                    if (link.IsAchieved 
                        && !link.IsClaimed 
                        && link.reward != LeagueRewardType.NewGameMode)
                    {
                        count++;
                    }
                }
            }

            return count;
        }
    }

    public int AchievedNotDiscoveredRewardsCount
    {
        get
        {
            int count = 0;
            for (int i = 0; i < leagueChain.Count; i++)
            {
                foreach (var link in leagueChain[i].links)
                {
                    // Same walk as above, but keyed on the discovered flag instead of the claimed
                    // one.
                    if (link.IsAchieved
                        && !link.IsDiscovered
                        && link.reward != LeagueRewardType.NewGameMode)
                    {
                        count++;
                    }
                }
            }

            return count;
        }
    }

    public LeagueLink ClansLink
    {
        get
        {
            // Finds the first league holding a link that both rewards Clans and has clans set to
            // GameState.Clans, then searches that league again for the same link.
            var chain = Data.Rank.leagueChain.Find(c => c.links.Find(link => link.clans == GameState.Clans && link.reward == LeagueRewardType.Clans) != null);
            return chain.links.Find(link => link.clans == GameState.Clans && link.reward == LeagueRewardType.Clans);
        }
    }

    public LeagueLink GetLinkForGameMode(GameMode gameMode)
    {
        LeagueLink linkForGameMode = null;

        List<League> leagues = Data.Rank.leagueChain;
        // The loop stops at the first league that yields a match, so the earliest league in chain
        // order wins; null is returned when no link unlocks the given mode.
        for (int i = 0, leagueCount = leagues.Count; i < leagueCount && linkForGameMode == null; i++)
        {
            linkForGameMode = leagues[i].links.Find(link => link.reward == LeagueRewardType.NewGameMode && link.gameMode == gameMode);
        }

        return linkForGameMode;
    }
}
