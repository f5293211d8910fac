/*
 * Captures each particle system's rate-over-time multiplier and burst list when exported, and
 * writes them back on Apply.
 */
using UnityEngine;

// A particle system's emission (rate and bursts) as it was, to give back after VfxService.SetZeroEmission.
public sealed class VfxEmissionDef {
	readonly ParticleSystem system;
	readonly float rateOverTimeMultiplier;
	readonly ParticleSystem.Burst[] bursts;

	/// <summary>
	/// Private, so instances come only through ExportEmissions.
	/// </summary>
	VfxEmissionDef(ParticleSystem system) {
		this.system = system;
		var emission = system.emission;
		rateOverTimeMultiplier = emission.rateOverTimeMultiplier;
		bursts = new ParticleSystem.Burst[emission.burstCount];
		for (int i = 0; i < bursts.Length; i++) bursts[i] = emission.GetBurst(i);
	}

	public static VfxEmissionDef[] ExportEmissions(ParticleSystem[] systems) {
		var emissions = new VfxEmissionDef[systems.Length];
		for (int i = 0; i < systems.Length; i++) emissions[i] = new VfxEmissionDef(systems[i]);
		return emissions;
	}

	public void Apply() {
		// Unity's null check is also true for a destroyed particle system, so Apply then does
		// nothing.
		if (system == null) {
			return;
		}
		var emission = system.emission;
		emission.rateOverTimeMultiplier = rateOverTimeMultiplier;
		// Only indices present in both lists are restored, so saved bursts beyond the system's
		// current burst count are dropped.
		for (int i = 0; i < bursts.Length && i < emission.burstCount; i++) emission.SetBurst(i, bursts[i]);
	}
}
