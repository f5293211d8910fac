using System.Collections.Generic;

// A daily mission: what to do and how many times. The class, energy and mode apply to the types that name them
// (MissionsService.AddSpecialComponents). The rest is the player's progress, kept in prefs by MissionsService.
public class BaseMission {
	public MissionType missionType;
	public int count;
	public CarClassType carClass;
	public float energy;
	public GameMode gameMode;

	[System.NonSerialized] public int index;
	[System.NonSerialized] public MissionState missionState;
	[System.NonSerialized] public int fullfilledCount;
	[System.NonSerialized] public MissionRewardWeight reward;
	[System.NonSerialized] public long unlockTimestamp;

	// A reward drawn by weight from the presets of the mission's type; its count is the preset's worth times the multiplier.
	public MissionRewardWeight GetReward() {
		List<MissionRewardWeight> presets = Data.Missions.missionRewardsPresets[missionType];
		float totalWeight = 0f;
		foreach (MissionRewardWeight preset in presets) {
			totalWeight += preset.weight;
		}

		float roll = UnityEngine.Random.Range(0f, totalWeight);
		MissionRewardWeight chosen = presets[presets.Count - 1];
		foreach (MissionRewardWeight preset in presets) {
			roll -= preset.weight;
			if (roll < 0f) {
				chosen = preset;
				break;
			}
		}

		var reward = new MissionRewardWeight {
			type = chosen.type, currencyType = chosen.currencyType, rarityType = chosen.rarityType, weight = chosen.weight
		};
		reward.SetCount(chosen.count);
		return reward;
	}
}
