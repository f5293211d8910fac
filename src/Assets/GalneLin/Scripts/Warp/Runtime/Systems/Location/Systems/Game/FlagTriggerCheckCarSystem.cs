/*
 * Raises the pre-finish flags as the camera view passes them. Each frame it checks flags that have
 * FlagTrigger and Distance but not yet Trigger. For each one it computes the camera frustum's
 * horizontal edges at the flag's depth, takes the point lying the Distance fraction across that
 * span, and sets Trigger once that point is right of the flag. Setting Trigger drops the flag from
 * the group, so each flag fires once and plays one pitched sound.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class FlagTriggerCheckCarSystem : IExecuteSystem
{
	private readonly CarContext carContext;
	private readonly LocationContext locationContext;
	private readonly CameraContext cameraContext;
	private readonly IGroup<LocationEntity> triggerFlags;
	private readonly List<LocationEntity> triggerFlagsBuffer;
	private readonly CameraService cameraService;
	private readonly SoundService soundService;

	public FlagTriggerCheckCarSystem(Contexts contexts, Services services)
	{
		carContext = contexts.car;
		locationContext = contexts.location;
		cameraContext = contexts.camera;
		triggerFlags =
			contexts.location.GetGroup(LocationMatcher
				.AllOf(LocationMatcher.FlagTrigger, LocationMatcher.Distance)
				.NoneOf(LocationMatcher.Trigger));
		triggerFlagsBuffer = new List<LocationEntity>();
		cameraService = services.CameraService;
		soundService = services.SoundService;
	}

	public void Execute()
	{
		// GetEntities fills the reused buffer, so marking flags, which changes the group, does not
		// disturb the loop.
		foreach (LocationEntity flag in triggerFlags.GetEntities(triggerFlagsBuffer))
		{
			cameraService.GetFrustumEdges(cameraContext.mainEntity.camera.value,
				flag.position.value.z - cameraContext.mainEntity.position.value.z, out CameraService.CameraEdges edges);

			// Example: edges at -10 and 10 with Distance 0.5 give 0, so a flag at x -1 triggers.
			float distanceToScreenCenter = edges.leftEdge.x + ((edges.rightEdge.x - edges.leftEdge.x) * flag.distance.value);

			if (distanceToScreenCenter > flag.position.value.x)
			{
				flag.isTrigger = true;
				PlaySound(flag.place.value);
			}
		}
	}

	private void PlaySound(int place)
	{
		LocationInfo locationInfo = Data.Locations.locations[locationContext.location.type];

		// Pitch runs from 1 when the curve returns 1 up to 3 when it returns 0, evaluated at the
		// flag's place relative to the flag count.
		float pitch = 1.0f + (2.0f * (1.0f - locationInfo.flagDistanceCurve.Evaluate(place / locationInfo.countFlags)));
		// The returned entity is null-checked before its pitch is replaced.
		SoundEntity soundEntity = soundService.PlaySound("ui_popups_flag_trigger_up");

		// ReSharper disable once Unity.NoNullPropagation
		soundEntity?.ReplaceSoundPitch(pitch);
	}
}
