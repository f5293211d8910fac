/*
 * Absorbing-turbo tuning: duration, damage multiplier, a common speed curve, per-CardType speed
 * curves, acceleration and cooldown.
 */
using System;
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

public class AbsorbingTurboAbilityInfo : SerializedScriptableObject
{
	/// <summary>
	/// Serializable so the card-type and curve pairs can be stored inside the list.
	/// </summary>
	[Serializable]
	public class AbilitySpeed
	{
		public CardType cardType;
		public AnimationCurve speedCurve;
	}

	public float duration;
	public float damageMultiplier;
	public AnimationCurve commonSpeedCurve;
	public List<AbilitySpeed> abilitiesSpeeds;
	public float acceleration;
	public float cooldown;
}
