/*
 * Odin-serialized asset of shared balancing values; ability holds the particle removal time.
 */
using System;
using Sirenix.OdinInspector;

public sealed class BalancingCommonData : SerializedScriptableObject
{
	public AbilityBalancing ability;

	[Serializable]
	public class AbilityBalancing
	{
		public float timeParticleRemove;
	}
}
