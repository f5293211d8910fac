/*
 * Drone tuning asset: duration, damage and bullet count, fire distance and forward offset from the
 * car, show, hide and catch-up timings, and cooldown.
 */
using Sirenix.OdinInspector;

public class DroneAbilityInfo : SerializedScriptableObject
{
	public float duration;
	public float damage;
	public int bulletsCount;
	public float fireDistance;
	public float forwardCarOffset;
	public float showTime;
	public float hideTime;
	public float catchUpTime;
	public float catchUpSpeed;
	public float cooldown;
}
