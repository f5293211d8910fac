using Entitas;
using UnityEngine;

// The main camera follows the player's car (or its wreck) while it is a camera target, and goes back to where it
// was when the race ends.
public sealed class CameraFollowSystem : IInitializeSystem, IExecuteSystem, ITearDownSystem {
	private readonly CameraContext cameraContext;
	private readonly IGroup<CarEntity> playerTargets;
	private Vector3 startPosition;

	public CameraFollowSystem(Contexts contexts, Services services) {
		cameraContext = contexts.camera;
		playerTargets = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.CameraTarget, CarMatcher.Player, CarMatcher.Position)
			.NoneOf(CarMatcher.Destroyed));
	}

	public void Initialize() {
		startPosition = cameraContext.mainEntity.position.value;
	}

	public void Execute() {
		CarEntity player = playerTargets.GetSingleEntity();
		if (player == null) {
			return;
		}

		Vector3 position = cameraContext.mainEntity.position.value;
		position.x = player.position.value.x;
		cameraContext.mainEntity.ReplacePosition(position);
	}

	public void TearDown() {
		cameraContext.mainEntity.ReplacePosition(startPosition);
	}
}
