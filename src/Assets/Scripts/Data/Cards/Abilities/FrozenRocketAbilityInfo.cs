/*
 * Frozen-rocket tuning that adds speed, launch, stop and ability-freeze timings and cooldown to
 * the shared rocket fields.
 */
using UnityEngine;

public class FrozenRocketAbilityInfo : BaseRocketAbilityInfo
{
	public float speed;
	public float launchTime;
	public Vector2 launchVelocity;
	public float stopTime;
	public float freezeAbilitiesSeconds;
	public float cooldown;
}
