/*
 * Looks up abilities for ability code: by card type and the car that owns or is targeted by them,
 * by the ability they point at, and by distance from a point. It also finds or creates target
 * indicators. Each lookup walks a group built in the constructor, skips entities already flagged
 * Destroyed, and returns the first match or null. Radius tests use only x and y.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public class CarsAbilityService : Service
{
	readonly IGroup<CarEntity> cars;
	readonly IGroup<AbilityEntity> abilitiesWithHandler;
	readonly IGroup<AbilityEntity> abilitiesWithTarget;
	readonly IGroup<AbilityEntity> abilitiesWithAbilityHandler;
	readonly IGroup<AbilityEntity> abilitiesWithCard;
	readonly IGroup<AbilityEntity> preparations;
	readonly IGroup<AbilityEntity> trails;
	readonly IGroup<MotionEntity> speedEffectors;
	/// <summary>
	/// GetAbilityTrailsByCarHandler returns this one list, so callers must copy it before calling
	/// again.
	/// </summary>
	readonly List<AbilityEntity> trailsBuffer = new List<AbilityEntity>();

	public CarsAbilityService(Contexts contexts) : base(contexts)
	{
		cars = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Position));
		abilitiesWithHandler = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.Card, AbilityMatcher.Handler).NoneOf(AbilityMatcher.AbilityResult));
		abilitiesWithTarget = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.Card, AbilityMatcher.Target).NoneOf(AbilityMatcher.AbilityResult));
		abilitiesWithAbilityHandler = contexts.ability.GetGroup(AbilityMatcher.AbilityHandler);
		// Free-standing abilities: a card but no trail, result or preparation; SphereCastAbilities
		// places them by their own position.
		abilitiesWithCard = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.Card).NoneOf(AbilityMatcher.AbilityTrail, AbilityMatcher.AbilityResult, AbilityMatcher.AbilityPreparation));
		preparations = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.AbilityPreparation, AbilityMatcher.Handler));
		trails = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.AbilityTrail, AbilityMatcher.Handler));
		speedEffectors = contexts.motion.GetGroup(MotionMatcher.AllOf(MotionMatcher.SpeedEffector, MotionMatcher.Card, MotionMatcher.Handler));
	}

	/// <summary>
	/// Uses the ability's handler car, so the ability must have a Handler.
	/// </summary>
	public EmitterEntity GetEmitterForAbilityWithType(AbilityEntity ability, EmitterType type)
	{
		return GetEmitterForAbilityWithType(ability.handler.value, type);
	}

	public EmitterEntity GetEmitterForAbilityWithType(CarEntity car, EmitterType type)
	{
		EmitterEntity emitter = null;
		// A car without CarEmitters, or with no emitter of this type, gives null.
		return car.hasCarEmitters && car.carEmitters.value.TryGetValue(type, out emitter) ? emitter : null;
	}

	public AbilityEntity GetAbilityByCarHandler(CarEntity car, CardType type)
	{
		foreach (var ability in abilitiesWithHandler)
		{
			// First match wins; entities flagged Destroyed but still in the group are skipped.
			if (!ability.isDestroyed && ability.card.type == type && ability.handler.value == car)
				return ability;
		}
		return null;
	}

	public AbilityEntity GetAbilityByTarget(CarEntity car, CardType type)
	{
		foreach (var ability in abilitiesWithTarget)
		{
			if (!ability.isDestroyed && ability.card.type == type && ability.target.value == car)
				return ability;
		}
		return null;
	}

	public AbilityEntity GetAbilityEntityByAbilityHandler(AbilityEntity handler)
	{
		foreach (var ability in abilitiesWithAbilityHandler)
		{
			if (!ability.isDestroyed && ability.abilityHandler.value == handler)
				return ability;
		}
		return null;
	}

	public List<AbilityEntity> GetAbilityTrailsByCarHandler(CarEntity car)
	{
		trailsBuffer.Clear();
		foreach (var trail in trails)
		{
			if (!trail.isDestroyed && trail.handler.value == car)
				trailsBuffer.Add(trail);
		}
		return trailsBuffer;
	}

	public void CreateTargetIndicatorForRocketAbility(AbilityEntity rocket, CarEntity target)
	{
		CreateTargetIndicator(rocket, target, target.isPlayer ? AbilityVfxType.RocketAimPlayer : AbilityVfxType.RocketAimEnemy);
	}

	/// <summary>
	/// Reuses an indicator that points at this ability and has the type's asset name; otherwise it
	/// creates one on the ability's target, so the ability needs a Target in that case.
	/// </summary>
	public AbilityEntity GetTargetIndicator(AbilityEntity ability, AbilityVfxType type)
	{
		var asset = Data.Assets.abilityVfx[type];
		foreach (var indicator in abilitiesWithAbilityHandler)
		{
			if (!indicator.isDestroyed && indicator.abilityHandler.value == ability && indicator.hasAsset && indicator.asset.name == asset)
				return indicator;
		}
		return CreateTargetIndicator(ability, ability.target.value, type);
	}

	/// <summary>
	/// Clears and refills the caller's buffer. Each car in range adds an OnCar entry for each of
	/// its trails and each speed effector with a card. Independent abilities are tested by their
	/// own position, and preparations by their handler car's position.
	/// </summary>
	public HashSet<AbilityCastDef> SphereCastAbilities(Vector3 position, float radius, HashSet<AbilityCastDef> buffer)
	{
		buffer.Clear();
		foreach (var car in cars)
		{
			if (car.isDestroyed || !InRadius(GetCarPosition(car), position, radius))
				continue;
			foreach (var trail in trails)
			{
				if (!trail.isDestroyed && trail.handler.value == car)
					buffer.Add(new AbilityCastDef { entity = car, cardType = trail.abilityTrail.type, type = AbilityCastDef.Type.OnCar });
			}
			foreach (var effector in speedEffectors)
			{
				if (!effector.isDestroyed && effector.card.type != CardType.None && effector.handler.value == car)
					buffer.Add(new AbilityCastDef { entity = car, cardType = effector.card.type, type = AbilityCastDef.Type.OnCar });
			}
		}
		// An ability with no position, view or handler sits at float.MaxValue and fails any finite
		// radius test.
		foreach (var ability in abilitiesWithCard)
		{
			if (!ability.isDestroyed && ability.card.type != CardType.None && InRadius(GetAbilityPosition(ability), position, radius))
				buffer.Add(new AbilityCastDef { entity = ability, cardType = ability.card.type, type = AbilityCastDef.Type.Independent });
		}
		foreach (var preparation in preparations)
		{
			if (!preparation.isDestroyed && InRadius(GetCarPosition(preparation.handler.value), position, radius))
				buffer.Add(new AbilityCastDef { entity = preparation, cardType = preparation.abilityPreparation.card, type = AbilityCastDef.Type.Preparation });
		}
		return buffer;
	}

	public HashSet<CarEntity> SphereCastCars(Vector3 position, float radius, HashSet<CarEntity> buffer)
	{
		buffer.Clear();
		foreach (var car in cars)
		{
			if (!car.isDestroyed && InRadius(GetCarPosition(car), position, radius))
				buffer.Add(car);
		}
		return buffer;
	}

	/// <summary>
	/// Parents the indicator to the target's view transform without keeping its world position, so
	/// the target must have a View. isEnemyAim is set only when a player-owned ability aims at a
	/// non-player car.
	/// </summary>
	AbilityEntity CreateTargetIndicator(AbilityEntity ability, CarEntity target, AbilityVfxType type)
	{
		var indicator = contexts.ability.CreateEntity();
		indicator.AddAsset(Data.Assets.abilityVfx[type]);
		indicator.AddAbilityHandler(ability);
		indicator.AddTarget(target);
		indicator.AddParent(target.view.value.Transform, false);
		indicator.isEnemyAim = !target.isPlayer && ability.hasHandler && ability.handler.value.isPlayer;
		indicator.isPoolView = true;
		return indicator;
	}

	/// <summary>
	/// Squared distance in the x-y plane, ignoring z: (0,0,0) and (3,4,9) with radius 5 give 25
	/// &lt;= 25, so they are in range.
	/// </summary>
	static bool InRadius(Vector3 a, Vector3 b, float radius)
	{
		return ((Vector2)a - (Vector2)b).sqrMagnitude <= radius * radius;
	}

	static Vector3 GetCarPosition(CarEntity car)
	{
		// BodyPosition, when present, takes precedence over Position.
		return car.hasBodyPosition ? car.bodyPosition.value.GetPosition() : car.position.value;
	}

	static Vector3 GetAbilityPosition(AbilityEntity ability)
	{
		if (ability.hasPosition)
			return ability.position.value;
		if (ability.hasView)
			return ability.view.value.Transform.position;
		return ability.hasHandler ? GetCarPosition(ability.handler.value) : new Vector3(float.MaxValue, float.MaxValue);
	}
}
