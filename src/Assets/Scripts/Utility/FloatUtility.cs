using System;

public static class FloatUtility {
	// The smallest float greater than value.
	public static float GetNextFloat(float value) {
		return MathF.BitIncrement(value);
	}
}
