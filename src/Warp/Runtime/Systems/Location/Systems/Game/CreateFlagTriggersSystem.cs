/*
 * Lays out the trigger flags before the finish once the finish flag appears, and flags them all
 * Destroyed on teardown. It takes the first entity of the batch and casts a ray down from it onto
 * the ground mask to get the flag height. The first flag sits distanceFromFinishFlag left of the
 * finish. Each of the countFlags flags is created at the current point, which then steps left by a
 * gap shaped by flagDistanceCurve.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class CreateFlagTriggersSystem : ReactiveSystem<LocationEntity>, ITearDownSystem
{
	private const float MAX_DISTANCE_RAY = 1000f;

	private readonly LocationContext locationContext;
	private readonly IGroup<LocationEntity> triggerFlags;
	private readonly List<LocationEntity> triggerFlagsBuffer;

	public CreateFlagTriggersSystem(Contexts contexts, Services services) : base(contexts.location)
	{
		locationContext = contexts.location;
		triggerFlags = locationContext.GetGroup(LocationMatcher.FlagTrigger);
		triggerFlagsBuffer = new List<LocationEntity>();
	}

	protected override ICollector<LocationEntity> GetTrigger(IContext<LocationEntity> context)
	{
		return context.CreateCollector(LocationMatcher.FinishFlag.Added());
	}

	protected override bool Filter(LocationEntity entity)
	{
		return entity.isFinishFlag;
	}

	protected override void Execute(List<LocationEntity> entities)
	{
		LocationEntity finishFlagEntity = entities[0];
		LocationInfo locationInfo = Data.Locations.locations[locationContext.location.type];
		RaycastHit2D hit =
			Physics2D.Raycast(finishFlagEntity.position.value, Vector2.down, MAX_DISTANCE_RAY, LayerManager.GroundMask);

		// hit.point is a Vector2, so every flag gets a z of 0; only x is overwritten after that.
		Vector3 flagPosition = hit.point;
		flagPosition.x = finishFlagEntity.position.value.x - locationInfo.distanceFromFinishFlag;

		for (int iFlags = 0; iFlags < locationInfo.countFlags; iFlags++)
		{
			LocationEntity flagEntity = locationContext.CreateEntity();
			flagEntity.isFlagTrigger = true;
			flagEntity.AddAsset(locationInfo.triggerFlagPath);
			flagEntity.AddParent(SingletonMonoBehaviour<GameController>.Instance.Game, false);
			flagEntity.AddPosition(flagPosition);
			// Distance takes percentOfScreenToFlagUp, which FlagTriggerCheckCarSystem uses as the
			// fraction across the view.
			flagEntity.AddDistance(locationInfo.percentOfScreenToFlagUp);
			// The first flag, nearest the finish, gets place countFlags - 1, and the last one gets
			// 0.
			flagEntity.AddPlace((int)(locationInfo.countFlags - 1 - iFlags));
			flagEntity.isPoolView = true;

			float distance = locationInfo.distanceBetweenFlags.y - locationInfo.distanceBetweenFlags.x;
			distance *= 1.0f - locationInfo.flagDistanceCurve.Evaluate(iFlags / locationInfo.countFlags);

			// The gap is distanceBetweenFlags.x plus the x-to-y span scaled by one minus the
			// curve. Example: x 2, y 6 and curve 0.25 give 2 + 4 * 0.75 = 5.
			flagPosition.x -= locationInfo.distanceBetweenFlags.x + distance;
		}
	}

	public void TearDown()
	{
		// GetEntities copies the group into the buffer, so the loop walks a snapshot.
		triggerFlags.GetEntities(triggerFlagsBuffer);
		foreach (LocationEntity triggerFlag in triggerFlagsBuffer)
		{
			triggerFlag.isDestroyed = true;
		}
	}
}
