/*
 * Ghost tuning asset: duration with a normalized curve, speed scale, a list of dropped card types,
 * opacity with fade duration, and cooldown.
 */
using Sirenix.OdinInspector;
using UnityEngine;

public class GhostAbilityInfo : SerializedScriptableObject
{
	public float duration;
	public AnimationCurve normalizedCurve;
	public float speedScale;
	public CardType[] droppedAbilities;
	public float opacity;
	public float fadeDuration;
	public float cooldown;
}
