/*
 * Turbo-slam tuning asset: duration with a speed curve, damage, a hit speed curve, hit impulse, a
 * Vector2 torque and cooldown.
 */
using Sirenix.OdinInspector;
using UnityEngine;

public class TurboSlamAbilityInfo : SerializedScriptableObject
{
	public float duration;
	public AnimationCurve speedCurve;
	public float damage;
	public AnimationCurve hitSpeedCurve;
	public float hitImpulse;
	public Vector2 torque;
	public float cooldown;
}
