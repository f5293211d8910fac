/*
 * Describes one reward step on the rank ladder: the rank value at which it unlocks, what kind of
 * reward it gives, and the settings the inspector shows only for the chosen reward kind. Range and
 * IsBorder find the link by searching Data.Rank.leagueChain, so they return 0 or false for a link
 * that no league in that chain holds. The claimed and discovered flags are persisted through the
 * prefs service under keys built from actualValue. Achievement compares actualValue with the
 * highest rank the rank service reports. AddChestGiver fills the chest giver dropdown, and
 * ChangeChestGiverId reselects its first entry whenever chestType changes.
 */
using System;
using System.Linq;
using UnityEngine;
using Sirenix.OdinInspector;

public sealed class LeagueLink : IChestGiverIdByType
{
    /// <summary>
    /// Rank threshold for this link; it also forms the prefs keys, so two links with the same value
    /// share their claimed and discovered flags.
    /// </summary>
    public int actualValue;
    public LeagueRewardType reward;
    [ShowIf("reward", LeagueRewardType.Currency)]
    public CurrencyType currencyType;
    [ShowIf("reward", LeagueRewardType.Currency)]
    public int currencyAmount;
    [ShowIf("reward", LeagueRewardType.Chest)]
    [OnValueChanged("ChangeChestGiverId")]
    public ChestType chestType;
    [ShowIf("reward", LeagueRewardType.Chest)]
    [ValueDropdown("AddChestGiver")]
    public string chestGiverID;
    [ShowIf("reward", LeagueRewardType.NewGameMode)]
    public GameMode gameMode;
    [ShowIf("reward", LeagueRewardType.Clans)]
    [ReadOnly]
    public GameState clans = GameState.Clans;

    private const string RewardPrefix = "LEAGUE_REWARD_";
    private const string DiscoveredPrefix = "discovered_";

    /// <summary>
    /// Rank gap between this link and the link before it in the whole chain. Example: links at 100
    /// and 150 in one league give 50 for the second. The first link of a later league is measured
    /// from the last link of the previous league, and the first link of the first league returns
    /// its own value.
    /// </summary>
    public int Range 
    {get
        {
            var league = Data.Rank.leagueChain.Find(c => c.links.Contains(this));
            if (league == null) return 0;

            int index = league.links.FindIndex(l => l == this);

            if (index > 0)
            {
                return actualValue - league.links[index - 1].actualValue;
            }

            int leagueIndex = Data.Rank.leagueChain.IndexOf(league);

            return leagueIndex == 0 ? actualValue : actualValue - Data.Rank.leagueChain[leagueIndex - 1].links.LastItem().actualValue;
        }
    }
    
    /// <summary>
    /// True when this link is the last one in its league.
    /// </summary>
    public bool IsBorder { get{
        var league = Data.Rank.leagueChain.Find(c => c.links.Contains(this));
        if (league == null) return false;
        int index = league.links.FindIndex(l => l == this);
        return index == league.links.Count - 1;
        }
    }

    public bool IsClaimed
    {
        get
        {
            return Services.sharedInstance.PrefsService.GetBool(RewardPrefix + actualValue, false);
        }
        set
        {
            Services.sharedInstance.PrefsService.SetBool(RewardPrefix + actualValue, value);
        }
    }

    public bool IsAchieved
    {
        get
        {
            return Services.sharedInstance.RankService.GetMaxAchievedRank() >= actualValue;
        }
    }

    public bool IsDiscovered
    {
        get
        {
            return Services.sharedInstance.PrefsService.GetBool(DiscoveredPrefix + actualValue, false);
        }
        set
        {
            Services.sharedInstance.PrefsService.SetBool(DiscoveredPrefix + actualValue, value);
        }
    }

    public string[] AddChestGiver()
    {
        // Names of chest givers whose league chest contents include at least one entry of the
        // selected chestType.
        var data = Data.Chests.allChestGiverData.FindAll(cgd=>cgd.leaguesChestContents.Values.Any(cd=>cd.chestType == chestType));
        return Array.ConvertAll(data.ToArray(), x => x.name);
    }

    public void ChangeChestGiverId()
    {
        var list = AddChestGiver();
        // Becomes an empty string when no giver matches, which leaves the dropdown with no
        // selection.
        chestGiverID = list.Length>0? list[0] : string.Empty;
    }
}
