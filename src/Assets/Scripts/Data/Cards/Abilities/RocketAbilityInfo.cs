/*
 * Single-rocket tuning on the rocket base: speed, launch and stop timing, a hit speed curve,
 * slowdown and cooldown.
 */
using UnityEngine;

public class RocketAbilityInfo : BaseRocketAbilityInfo
{
	public float speed;
	public float launchTime;
	public Vector2 launchVelocity;
	public float stopTime;
	public AnimationCurve rocketHitSpeedCurve;
	public float slowdown;
	public float cooldown;
}
