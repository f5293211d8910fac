using UnityEngine;

// The curve spans 0..1 in time and value: it is stretched over timeScale seconds and scaled by speedScale.
public sealed class NormalizedCurveSpeedEffector : ISpeedEffector {
	private readonly AnimationCurve normalizedSpeedCurve;
	private readonly float speedScale;
	private readonly float timeScale;
	private float time;

	public NormalizedCurveSpeedEffector(AnimationCurve normalizedSpeedCurve, float speedScale, float timeScale) {
		this.normalizedSpeedCurve = normalizedSpeedCurve;
		this.speedScale = speedScale;
		this.timeScale = timeScale;
	}

	public bool UpdateEffect(ref float speedAccumulator, float deltaTime) {
		time += deltaTime;
		speedAccumulator += normalizedSpeedCurve.Evaluate(time / timeScale) * speedScale;
		return time < timeScale;
	}
}
