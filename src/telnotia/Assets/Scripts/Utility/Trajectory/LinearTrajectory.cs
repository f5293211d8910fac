/*
 * Moves an ability straight towards the target in the x-y plane at speed units per second, keeping
 * its own z. When rotation is on, its up axis turns along each step; otherwise it keeps the given
 * transform's rotation.
 */
using UnityEngine;

public sealed class LinearTrajectory : ITrajectory {
	const float ArrivedDistance = 0.1f;

	readonly bool rotateToDirection;

	public LinearTrajectory(bool rotateToDirection) {
		this.rotateToDirection = rotateToDirection;
	}

	public Vector3 EvaluatePosition(Transform transformFrom, AbilityEntity fromAbilityEntity, Vector3 toPosition, float speed, float deltaTime, out Quaternion quaternion) {
		Vector3 position = fromAbilityEntity.position.value;
		toPosition.z = position.z;
		Vector3 newPosition = Vector3.MoveTowards(position, toPosition, speed * deltaTime);
		quaternion = rotateToDirection && newPosition != position
			? Quaternion.LookRotation(Vector3.forward, newPosition - position)
			: transformFrom.rotation;
		return newPosition;
	}

	public bool IsArrivedOnPoint(AbilityEntity ability, Vector3 toPoint) {
		// The cast to Vector2 drops z, so arrival means being within 0.1 in x and y.
		return ((Vector2)(ability.position.value - toPoint)).sqrMagnitude <= ArrivedDistance * ArrivedDistance;
	}
}
