// A step of the daily reward: how many missions to complete, what it gives, and (kept in prefs) how many are done.
public sealed class DailyMissionReward {
	public int missionsCount;
	public MissionRewardWeight reward;
	[System.NonSerialized] public int fullfilledMissions;
}
