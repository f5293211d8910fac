/*
 * Moves an ability along y towards the target's y at speed units per second. It snaps x straight
 * onto the target's x and keeps its own z. When rotation is on, it faces up or down while moving;
 * otherwise it keeps the given transform's rotation.
 */
using UnityEngine;

public sealed class VerticalMoveTrajectory : ITrajectory {
	const float ArrivedDistance = 0.1f;

	readonly bool rotateToDirection;

	public VerticalMoveTrajectory(bool rotateToDirection) {
		this.rotateToDirection = rotateToDirection;
	}

	public Vector3 EvaluatePosition(Transform transformFrom, AbilityEntity fromAbilityEntity, Vector3 toPosition, float speed, float deltaTime, out Quaternion quaternion) {
		Vector3 position = fromAbilityEntity.position.value;
		float y = Mathf.MoveTowards(position.y, toPosition.y, speed * deltaTime);
		quaternion = rotateToDirection && y != position.y
			? Quaternion.LookRotation(Vector3.forward, y > position.y ? Vector3.up : Vector3.down)
			: transformFrom.rotation;
		return new Vector3(toPosition.x, y, position.z);
	}

	public bool IsArrivedOnPoint(AbilityEntity ability, Vector3 toPoint) {
		// Only y decides arrival, within 0.1.
		return Mathf.Abs(ability.position.value.y - toPoint.y) <= ArrivedDistance;
	}
}
