/*
 * A slowdown asset holding a speed curve and a cooldown.
 */
using Sirenix.OdinInspector;
using UnityEngine;

public class SlowdownAbilityInfo : SerializedScriptableObject
{
	public AnimationCurve speedCurve;
	public float cooldown;
}
