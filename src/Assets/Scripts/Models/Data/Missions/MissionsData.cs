/*
 * Mission configuration: mission and daily-reward lists, mission counts and reload time, plus the
 * multiplier tables and per-type reward presets.
 */
using System.Collections.Generic;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Missions/Missions Data", fileName = "Missions Data")]
public sealed class MissionsData : SerializedScriptableObject
{
    [Header("Missions")]
    public List<BaseMission> missionsSequence;
    public List<BaseMission> loopedMissions;

    [Space, Header("Rewards")]
    public List<DailyMissionReward> dailyRewardsSequence;
    public List<DailyMissionReward> loopedDailyRewards;
    public int dailyMissionsCount;
    public int activeMissionsCount;
    public float missionReloadTime;

    /// <summary>
    /// These tables are read by MissionRewardWeight.Multiplier. Every rarity and currency used by a
    /// Card or Currency reward needs an entry here, or the lookup throws.
    /// </summary>
    [Space, Header("Multipliers")] 
    public Dictionary<RarityType, int> rarityMultipliers;
    public Dictionary<CurrencyType, int> currencyMultipliers;
    
    [Space, Header("Reward presets")]
    public Dictionary<MissionType, List<MissionRewardWeight>> missionRewardsPresets;
}
