/*
 * Spikes tuning asset: blinking time, hit impulse, a hit speed curve and cooldown.
 */
using Sirenix.OdinInspector;
using UnityEngine;

public class SpikesAbilityInfo : SerializedScriptableObject
{
	public float blinkingTime;
	public float spikesHitImpulseValue;
	public AnimationCurve spikesHitSpeedCurve;
	public float cooldown;
}
