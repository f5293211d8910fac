using System;

// value * valueRatio, clamped to [0, topClamp].
[Serializable]
public struct VfxValueMultiplier {
	public float valueRatio;
	public float topClamp;
}
