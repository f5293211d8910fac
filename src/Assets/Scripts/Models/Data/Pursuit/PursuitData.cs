/*
 * Pursuit mode settings. The wave table gives each wave a duration, car spawning, scores, damage
 * resist and bot preset, alongside the pause between waves, energy boost per place, chest rules
 * and a cop-voice delay.
 */
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(menuName = "Data/Pursuit/Pursuit Data", fileName = "Pursuit Data")]
public sealed class PursuitData : SerializedScriptableObject
{
	public class WaveDef
	{
		[MinValue(0)] public float duration;
		
		[MinValue(0)] public float carsInterval;
		[MinValue(1)] public int carsCount;
		[MinValue(1)] public int killScore;
		[MinValue(1)] public int waveScore;
		
		[MinValue(0), MaxValue(1)] public float damageResist;
		
		[Required] public BotPreset botPreset;
	}

	[Required, TableList(AlwaysExpanded = true, ShowIndexLabels = true)]
	public WaveDef[] waveDefs;

	[MinValue(0)] public float delayBetweenWaves;

	[Space] [ListDrawerSettings(Expanded = true, DraggableItems = false)]
	public float[] energyBoostByPlace;

	[Space, ValidateInput("ValidateChestGiver")] public string pursuitChestGiverId;
	[MinValue(0)] public float chestCooldownSeconds;
	[MinValue(1)] public int chestStarsRequired;

	[Space] public float delayBetweenCopsVoices;

	/// <summary>
	/// Odin calls this through ValidateInput to flag a pursuitChestGiverId that is not a key of
	/// Data.Chests.idChestGivers. It therefore needs the Data asset to resolve in the editor.
	/// </summary>
	private bool ValidateChestGiver(string propertyValue)
	{
		return Data.Chests.idChestGivers.ContainsKey(propertyValue);
	}
}
