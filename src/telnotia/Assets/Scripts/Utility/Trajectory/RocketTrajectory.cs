/*
 * Keeps a heading and the elapsed flight time between calls, so each rocket needs its own
 * instance, and the first call takes the heading from the transform. Each call first carries the
 * entity along x by the motion world's speed. It then steps forward along the heading.
 */
using UnityEngine;

// Homing flight in the moving race: the rocket goes along with the motion world and its heading turns towards the
// target ever faster, its own speed growing to full over accelerationTime.
public sealed class RocketTrajectory : ITrajectory {
	const float ArrivedDistance = 0.1f;
	const float StartSpeedFactor = 0.2f;

	readonly float turnSpeed;
	readonly float accelerationTime;

	Quaternion rotation;
	float time;

	public RocketTrajectory(float turnSpeed, float accelerationTime) {
		this.turnSpeed = turnSpeed;
		this.accelerationTime = accelerationTime;
	}

	public Vector3 EvaluatePosition(Transform transformFrom, AbilityEntity fromAbilityEntity, Vector3 toPosition, float speed, float deltaTime, out Quaternion quaternion) {
		MotionContext motion = Contexts.sharedInstance.motion;
		Vector3 position = fromAbilityEntity.position.value + Vector3.right * (motion.hasCarsMotionWorld ? motion.carsMotionWorld.speed * deltaTime : 0f);
		toPosition.z = position.z;
		if (time == 0f) {
			rotation = transformFrom.rotation;
		}
		time += deltaTime;

		// The speed factor ramps from 0.2 to 1: with accelerationTime 2, at time 0.5 the factor is
		// 0.25, and from 2 s on it is 1.
		float step = speed * Mathf.Clamp(time / accelerationTime, StartSpeedFactor, 1f) * deltaTime;
		Vector3 toTarget = toPosition - position;
		Vector3 newPosition;
		// A target within one step is reached directly, with no turning.
		if (toTarget.magnitude <= step) {
			newPosition = toPosition;
		} else {
			Quaternion toTargetRotation = Quaternion.LookRotation(Vector3.forward, toTarget);
			// turnSpeed is in radians per second and grows with flight time, so after 1 s the
			// rocket turns twice as fast.
			rotation = Quaternion.RotateTowards(rotation, toTargetRotation, turnSpeed * Mathf.Rad2Deg * (1f + time) * deltaTime);
			newPosition = position + rotation * Vector3.up * step;
		}
		quaternion = rotation;
		return newPosition;
	}

	public bool IsArrivedOnPoint(AbilityEntity ability, Vector3 toPoint) {
		// The cast to Vector2 drops z, so arrival means being within 0.1 in x and y.
		return ((Vector2)(ability.position.value - toPoint)).sqrMagnitude <= ArrivedDistance * ArrivedDistance;
	}
}
