/*
 * Harpoon tuning asset: hook launch physics, fire, overtake and breaking distances, reel time with
 * a normalized curve, speed changes, two CardType lists, and cooldown.
 */
using Sirenix.OdinInspector;
using UnityEngine;

public class HarpoonAbilityInfo : SerializedScriptableObject
{
	public float duration;
	public float launchAngle;
	public float launchSpeed;
	public float hookMass;
	public float hookGravityScale;
	public float fireDistance;
	public float overtakeOffset;
	public float breakingDistance;
	public float reelTime;
	public AnimationCurve normalizedCurve;
	public float slowdown;
	public float acceleration;
	public float timeScale;
	public CardType[] typesBindingSpeed;
	public CardType[] typesReelingHarpoon;
	public float cooldown;
}
