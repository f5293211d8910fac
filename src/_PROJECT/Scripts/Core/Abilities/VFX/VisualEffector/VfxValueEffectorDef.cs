/*
 * Pairs a particle system with the effector for one of its values.
 */
using System;
using UnityEngine;

[Serializable]
public sealed class VfxValueEffectorDef {
	public ParticleSystem system;
	public IVfxValueEffector effector;
}
