/*
 * Absorbing-shield tuning asset: duration, absorbed amount and cooldown.
 */
using Sirenix.OdinInspector;

public class AbsorbingShieldAbilityInfo : SerializedScriptableObject
{
	public float duration;
	public float absorbingAmount;
	public float cooldown;
}
