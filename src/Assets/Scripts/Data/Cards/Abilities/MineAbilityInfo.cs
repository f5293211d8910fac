/*
 * Mine tuning asset: damage, slowdown, blinking time, a hit impulse with its speed curve, and
 * cooldown.
 */
using Sirenix.OdinInspector;
using UnityEngine;

public class MineAbilityInfo : SerializedScriptableObject
{
	public float damage;
	public float slowdown;
	public float blinkingTime;
	public float mineHitImpulseValue;
	public AnimationCurve mineHitSpeedCurve;
	public float cooldown;
}
