/*
 * Editor-serialized tuning asset for the flash ability: duration, speed curve, acceleration, range
 * and cooldown.
 */
using Sirenix.OdinInspector;
using UnityEngine;

public class FlashAbilityInfo : SerializedScriptableObject
{
	public float duration;
	public AnimationCurve speedCurve;
	public float acceleration;
	public float range;
	public float cooldown;
}
