/*
 * Healing-shield tuning asset: duration, absorbed amount, damage multiplier and cooldown.
 */
using Sirenix.OdinInspector;

public class HealingShieldAbilityInfo : SerializedScriptableObject
{
	public float duration;
	public float absorbingAmount;
	public float damageMultiplier;
	public float cooldown;
}
