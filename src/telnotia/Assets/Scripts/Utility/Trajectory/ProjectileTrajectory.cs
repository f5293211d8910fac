/*
 * Works out each frame's point in the cars' moving frame and converts through CarsMotionService
 * both ways, so the arc travels along with the race. The instance keeps its own x, height and
 * tween between calls, so each flight needs a fresh instance. The height tween is built on the
 * first call from the distance at that moment. DOTween's updates drive that tween, not the
 * deltaTime passed in.
 */
using DG.Tweening;
using UnityEngine;

// Arc in the cars' moving frame: x goes from the start to the target at the given speed, the height rises to
// peakHeight (raiseEase) over the first half of the flight and falls back over the second half.
public sealed class ProjectileTrajectory : ITrajectory {
	const float ArrivedDistance = 0.05f;

	readonly float peakHeight;
	readonly Vector3 startPosition;
	readonly Ease raiseEase;
	readonly CarsMotionService carsMotionService;

	Sequence heightSequence;
	float height;
	float x;

	public ProjectileTrajectory(float peakHeight, Vector3 startPosition, Ease raiseEase, CarsMotionService carsMotionService) {
		this.peakHeight = peakHeight;
		this.startPosition = startPosition;
		this.raiseEase = raiseEase;
		this.carsMotionService = carsMotionService;
		x = startPosition.x;
	}

	public Vector3 EvaluatePosition(Transform transformFrom, AbilityEntity fromAbilityEntity, Vector3 toPosition, float speed, float deltaTime, out Quaternion quaternion) {
		Vector3 target = carsMotionService.GetRelativePositionFromWorldPosition(toPosition);
		if (heightSequence == null) {
			// Half the flight time at the first call: a target 10 units ahead at speed 5 gives 2
			// s, so 1 s up and 1 s down; zero speed gives zero-length tweens.
			float halfTime = speed > 0f ? Mathf.Abs(target.x - startPosition.x) / speed * 0.5f : 0f;
			heightSequence = DOTween.Sequence()
				.Append(DOTween.To(() => height, value => height = value, peakHeight, halfTime).SetEase(raiseEase))
				.Append(DOTween.To(() => height, value => height = value, 0f, halfTime).SetEase(Ease.InQuad));
		}
		x = Mathf.MoveTowards(x, target.x, speed * deltaTime);

		float distance = target.x - startPosition.x;
		// t is the share of the x distance already covered and blends the start and target
		// heights; a target at the start's x counts as finished.
		float t = Mathf.Approximately(distance, 0f) ? 1f : Mathf.Clamp01((x - startPosition.x) / distance);
		// Once x reaches the target the arc height is dropped, even if the tween is still running.
		float y = Mathf.Lerp(startPosition.y, target.y, t) + (t < 1f ? height : 0f);
		Vector3 position = carsMotionService.GetWorldPositionFromRelativePosition(new Vector3(x, y, startPosition.z));

		Vector3 direction = position - fromAbilityEntity.position.value;
		// Faces along the actual step from the entity's last position, or keeps the transform's
		// rotation when nothing moved.
		quaternion = direction.sqrMagnitude > 0f ? Quaternion.LookRotation(Vector3.forward, direction) : transformFrom.rotation;
		return position;
	}

	public bool IsArrivedOnPoint(AbilityEntity ability, Vector3 toPoint) {
		// Arrival uses the tracked x in the moving frame, within 0.05, not the entity's stored
		// position.
		return Mathf.Abs(x - carsMotionService.GetRelativePositionFromWorldPosition(toPoint).x) <= ArrivedDistance;
	}
}
