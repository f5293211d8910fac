/*
 * Self-destruction tuning asset: duration, damage to others and to the player, bang radius, hit
 * impulse and torque, a slow-down curve, and cooldown.
 */
using Sirenix.OdinInspector;
using UnityEngine;

public class SelfDestructionAbilityInfo : SerializedScriptableObject
{
	public float duration;
	public float damage;
	public float playerDamage;
	public float radiusBang;
	public float hitImpulse;
	public float torque;
	public AnimationCurve slowDownSpeedCurve;
	public float cooldown;
}
