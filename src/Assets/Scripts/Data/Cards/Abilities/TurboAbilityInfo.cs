/*
 * Turbo tuning asset: duration, a speed curve and cooldown.
 */
using Sirenix.OdinInspector;
using UnityEngine;

public class TurboAbilityInfo : SerializedScriptableObject
{
	public float duration;
	public AnimationCurve speedCurve;
	public float cooldown;
}
