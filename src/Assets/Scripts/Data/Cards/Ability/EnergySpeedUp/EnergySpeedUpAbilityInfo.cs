/*
 * Energy speed-up tuning asset: duration, an energy count and cooldown.
 */
using Sirenix.OdinInspector;

public class EnergySpeedUpAbilityInfo : SerializedScriptableObject
{
	public float duration;
	public float energyCount;
	public float cooldown;
}
