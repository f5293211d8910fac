using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

// How a bot plays: its timings and one behaviour per card it may use.
[CreateAssetMenu(menuName = "Data/Bot/Bot Preset", fileName = "Bot Preset")]
public sealed class BotPreset : SerializedScriptableObject
{
	[HideLabel] public BotGeneralData general;
	public List<BotBehaviourData> behaviours;
}
