/*
 * Rocket-swarm tuning on the rocket base: rocket count and delay between rockets, plus speed,
 * launch and stop timing, hit speed curve, slowdown and cooldown.
 */
using UnityEngine;

public class RocketSwarmAbilityInfo : BaseRocketAbilityInfo
{
	public int rocketsCount;
	public float delayBetweenRockets;
	public float speed;
	public float launchTime;
	public Vector2 launchVelocity;
	public float stopTime;
	public AnimationCurve rocketHitSpeedCurve;
	public float slowdown;
	public float cooldown;
}
