/*
 * Beacon tuning asset: duration, speed and cooldown.
 */
using Sirenix.OdinInspector;

public class BeaconAbilityInfo : SerializedScriptableObject
{
	public float duration;
	public float speed;
	public float cooldown;
}
