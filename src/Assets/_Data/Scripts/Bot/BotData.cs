using Sirenix.OdinInspector;
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Bot/Bot Data", fileName = "Bot Data")]
public sealed class BotData : SerializedScriptableObject
{
	const string CurrentBossLevelKey = "current_boss_level";
	const string ClaimedBossRewardLevelKey = "claimed_boss_reward_level";

	// The cops' shells, one array per pursuit wave.
	[SerializeField]
	private BotShellData[][] pursuitWaveShells;

	// One boss per boss level, from level 1; past the last one the last boss stays.
	[SerializeField]
	private Boss[] bosses;

	public string bossChestGiverId;

	// The bots of Default races (their shells) and of Default and Boss races (their presets), given in turn.
	public BotShellData[] raceShells;
	public BotPreset[] racePresets;

	public int MaxBotWave
	{
		get { return pursuitWaveShells.Length; }
	}

	public int CurrentBossLevel
	{
		get { return Services.sharedInstance.PrefsService.GetInt(CurrentBossLevelKey, 1); }
		set { Services.sharedInstance.PrefsService.SetInt(CurrentBossLevelKey, value); }
	}

	// A boss beaten since the boss chest was last claimed.
	public bool IsBossRewardAvailable
	{
		get { return CurrentBossLevel - 1 > Services.sharedInstance.PrefsService.GetInt(ClaimedBossRewardLevelKey, 0); }
	}

	public BotShellData[] GetDatasByPursuitWave(int wave)
	{
		return pursuitWaveShells[wave - 1];
	}

	public Boss GetBossData(int level)
	{
		return bosses[Mathf.Clamp(level - 1, 0, bosses.Length - 1)];
	}

	public void ClaimBossReward()
	{
		Services.sharedInstance.ChestsService.AddChestToPlayer(bossChestGiverId, false);
		Services.sharedInstance.PrefsService.SetInt(ClaimedBossRewardLevelKey, CurrentBossLevel - 1);
	}
}
