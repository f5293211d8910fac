/*
 * Smart-rocket tuning on the rocket base: speed, a normalized curve and cooldown.
 */
using UnityEngine;

public class SmartRocketAbilityInfo : BaseRocketAbilityInfo
{
	public float speed;
	public AnimationCurve normalizedCurve;
	public float cooldown;
}
