/*
 * Moves an ability only along x towards the target's x at speed units per second, keeping its own
 * y and z. When rotation is on, it faces right or left while moving; otherwise it keeps the given
 * transform's rotation.
 */
using UnityEngine;

public sealed class HorizontalMoveTrajectory : ITrajectory {
	const float ArrivedDistance = 0.1f;

	readonly bool rotateToDirection;

	public HorizontalMoveTrajectory(bool rotateToDirection) {
		this.rotateToDirection = rotateToDirection;
	}

	public Vector3 EvaluatePosition(Transform transformFrom, AbilityEntity fromAbilityEntity, Vector3 toPosition, float speed, float deltaTime, out Quaternion quaternion) {
		Vector3 position = fromAbilityEntity.position.value;
		float x = Mathf.MoveTowards(position.x, toPosition.x, speed * deltaTime);
		quaternion = rotateToDirection && x != position.x
			? Quaternion.LookRotation(Vector3.forward, x > position.x ? Vector3.right : Vector3.left)
			: transformFrom.rotation;
		return new Vector3(x, position.y, position.z);
	}

	public bool IsArrivedOnPoint(AbilityEntity ability, Vector3 toPoint) {
		// Only x decides arrival, within 0.1 of the target's x, whatever the y.
		return Mathf.Abs(ability.position.value.x - toPoint.x) <= ArrivedDistance;
	}
}
