/*
 * Boom-jump tuning asset: duration, speed, range, a self-damage ratio and cooldown.
 */
using Sirenix.OdinInspector;

public class BoomJumpAbilityInfo : SerializedScriptableObject
{
	public float duration;
	public float speed;
	public float range;
	public float selfDamageRatio;
	public float cooldown;
}
