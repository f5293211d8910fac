/*
 * Shock tuning asset: shot speed, duration, speed curve, an AbilityVfxType hit effect and
 * cooldown.
 */
using Sirenix.OdinInspector;
using UnityEngine;

public class ShockAbilityInfo : SerializedScriptableObject
{
	public float shotSpeed;
	public float duration;
	public AnimationCurve speedCurve;
	public AbilityVfxType hitEffect;
	public float cooldown;
}
