/*
 * Flamethrower tuning asset: duration, damage, maximum fire distance and cooldown.
 */
using Sirenix.OdinInspector;

public class FlamethrowerAbilityInfo : SerializedScriptableObject
{
	public float duration;
	public float damage;
	public float maximumFireDistance;
	public float cooldown;
}
