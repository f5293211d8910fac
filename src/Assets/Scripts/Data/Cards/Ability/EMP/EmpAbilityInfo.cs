/*
 * EMP tuning asset: duration, radius, a list of card types, and cooldown.
 */
using System.Collections.Generic;
using Sirenix.OdinInspector;

public class EmpAbilityInfo : SerializedScriptableObject
{
	public float duration;
	public float radius;
	public List<CardType> destroyEffectsAbilities;
	public float cooldown;
}
