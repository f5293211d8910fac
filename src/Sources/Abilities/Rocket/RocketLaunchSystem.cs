/*
 * Each frame, the ability entities in flyingAbilities move toward the point that TryGetTargetPoint
 * picks, using the ITrajectory each one holds. The trajectory returns a position and rotation from
 * the entity's speed and its time-scaled delta. The rotation goes straight onto the view transform
 * and the position goes through ReplacePosition. Entities lacking a trajectory or a point stay put
 * that frame.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

// Flies every ability element that has a speed along its trajectory to its target point, once its launch time is over.
// A rocket that has no trajectory yet is launched here: it gets its homing flight (a smart rocket its climb and drop)
// and its flame.
public sealed class RocketLaunchSystem : IExecuteSystem
{
	const float RocketTurnSpeed = 1.8f;
	const float RocketAccelerationTime = 2f;
	/// <summary>
	/// Added to a smart rocket only when it has no drop wait yet.
	/// </summary>
	const float SmartRocketDropWaitTime = 1f;

	readonly AbilityContext abilityContext;
	readonly ITimeService timeService;
	readonly IGroup<AbilityEntity> flyingAbilities;
	readonly List<AbilityEntity> flyingAbilitiesBuffer;

	public RocketLaunchSystem(Contexts contexts, Services services)
	{
		abilityContext = contexts.ability;
		timeService = services.TimeService;
		// Entities still launching, already hit or destroyed are never moved here.
		flyingAbilities = contexts.ability.GetGroup(AbilityMatcher
			.AllOf(AbilityMatcher.Speed, AbilityMatcher.Position, AbilityMatcher.View)
			.NoneOf(AbilityMatcher.RocketLaunch, AbilityMatcher.Hit, AbilityMatcher.Destroyed));
		flyingAbilitiesBuffer = new List<AbilityEntity>();
	}

	public void Execute()
	{
		float deltaTime = timeService.DeltaTime();
		foreach (AbilityEntity ability in flyingAbilities.GetEntities(flyingAbilitiesBuffer))
		{
			// Only entities with RocketInfo are launched here; any other element needs a
			// trajectory set already.
			if (!ability.hasAbilityTrajectory && ability.hasRocketInfo)
			{
				Launch(ability);
			}

			// A flight given its last part (a new target point) arrives anew.
			if (ability.isAbilityTrajectoryLastCalculatePart)
			{
				ability.isAbilityTrajectoryLastCalculatePart = false;
				ability.isArrivedOnTrajectoryPoint = false;
			}

			Vector3 point;
			// A smart rocket still waiting for its drop has no trajectory, so it is skipped before
			// any target point is looked up.
			if (!ability.hasAbilityTrajectory || !TryGetTargetPoint(ability, out point))
				continue;

			ITrajectory trajectory = ability.abilityTrajectory.value;
			Transform transform = ability.view.value.Transform;
			// With timeScale 0.5 and a delta of 0.02, the trajectory advances by 0.01; without
			// TimeScale the factor is 1.
			Vector3 position = trajectory.EvaluatePosition(transform, ability, point, ability.speed.value,
				deltaTime * (!ability.hasTimeScale ? 1f : ability.timeScale.value), out Quaternion rotation);

			transform.rotation = rotation;
			ability.ReplacePosition(position);
			// Recomputed on every frame the entity moves, so the flag can fall back to false.
			ability.isArrivedOnTrajectoryPoint = trajectory.IsArrivedOnPoint(ability, point);
		}
	}

	private void Launch(AbilityEntity rocket)
	{
		if (rocket.isSmartRocketElement)
		{
			if (!rocket.hasRocketDropWaitTimeRemaining)
				rocket.AddRocketDropWaitTimeRemaining(SmartRocketDropWaitTime);
		}
		else
		{
			rocket.AddAbilityTrajectory(new RocketTrajectory(RocketTurnSpeed, RocketAccelerationTime));
		}

		// Other card types get no flame; the launch itself is already done by this point.
		AbilityVfxType? flame = GetFlame(rocket.card.type);
		if (flame == null)
			return;

		AbilityEntity flameEntity = abilityContext.CreateEntity();
		flameEntity.isRocketFlame = true;
		flameEntity.AddAsset(Data.Assets.abilityVfx[flame.Value]);
		// This link is how RocketTrailDetachSystem finds the flame when its rocket is hit or
		// triggered.
		flameEntity.AddAbilityHandler(rocket);
		flameEntity.AddParent(rocket.view.value.Transform, false);
		flameEntity.isPoolView = true;
	}

	private static AbilityVfxType? GetFlame(CardType type)
	{
		switch (type)
		{
			case CardType.Rocket: return AbilityVfxType.RocketFlame;
			case CardType.RocketSwarm: return AbilityVfxType.RocketSwarmFlame;
			case CardType.SmartRocket: return AbilityVfxType.SmartRocketTrail;
			case CardType.AtomicRocket: return AbilityVfxType.AtomicRocketTrail;
			case CardType.FrozenRocket: return AbilityVfxType.FrozenRocketTrail;
			default: return null;
		}
	}

	/// <summary>
	/// Checks a fixed PointTarget first, then a target car, then a target ability. A target lacking
	/// Position counts as none, which gives false and Vector3.zero.
	/// </summary>
	private static bool TryGetTargetPoint(AbilityEntity ability, out Vector3 point)
	{
		if (ability.hasPointTarget)
		{
			point = ability.pointTarget.value;
			return true;
		}
		if (ability.hasTarget && ability.target.value.hasPosition)
		{
			CarEntity car = ability.target.value;
			// A car with BodyPosition is aimed at its body rather than at its Position.
			point = car.hasBodyPosition ? car.bodyPosition.value.GetPosition() : car.position.value;
			return true;
		}
		if (ability.hasAbilityTarget && ability.abilityTarget.value.hasPosition)
		{
			point = ability.abilityTarget.value.position.value;
			return true;
		}
		point = Vector3.zero;
		return false;
	}
}
