using UnityEngine;

// Adds the curve's value (by seconds since the start) to the speed until the curve's last key.
public sealed class CurveSpeedEffector : ISpeedEffector {
	private readonly AnimationCurve speedCurve;
	private readonly float duration;
	private float time;

	public CurveSpeedEffector(AnimationCurve speedCurve) {
		this.speedCurve = speedCurve;
		duration = speedCurve.length > 0 ? speedCurve[speedCurve.length - 1].time : 0f;
	}

	public bool UpdateEffect(ref float speedAccumulator, float deltaTime) {
		time += deltaTime;
		speedAccumulator += speedCurve.Evaluate(time);
		return time < duration;
	}
}
