/*
 * Shared rocket tuning: damage, a switch for radius damage with its radius, and a hit impulse that
 * each rocket-style info class inherits.
 */
using Sirenix.OdinInspector;

public class BaseRocketAbilityInfo : SerializedScriptableObject
{
	public float damage;
	public bool isRadiusDamage;
	public float radiusDamage;
	public float rocketHitImpulseValue;
}
