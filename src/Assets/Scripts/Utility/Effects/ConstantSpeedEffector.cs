// Adds deltaSpeed to the speed for duration seconds.
public sealed class ConstantSpeedEffector : ISpeedEffector {
	private readonly float deltaSpeed;
	private readonly float duration;
	private float time;

	public ConstantSpeedEffector(float deltaSpeed, float duration) {
		this.deltaSpeed = deltaSpeed;
		this.duration = duration;
	}

	/// <summary>
	/// Adds the full deltaSpeed on every call, not scaled by deltaTime, and returns false once
	/// elapsed time reaches duration. For example, duration 1 with 0.5 s steps stops on the second
	/// call.
	/// </summary>
	public bool UpdateEffect(ref float speedAccumulator, float deltaTime) {
		time += deltaTime;
		speedAccumulator += deltaSpeed;
		return time < duration;
	}
}
