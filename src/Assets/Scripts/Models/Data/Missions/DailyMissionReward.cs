// A step of the daily reward: how many missions to complete, and (kept in prefs) how many are done.
public sealed class DailyMissionReward {
	public int missionsCount;
	[System.NonSerialized] public int fullfilledMissions;
}
