/*
 * Gives an emitter a shake whenever any ability preparation is ready, whatever its card, using
 * that card's emitterDuration. Cleanup strips every EmitterShake at the end of the frame. As a
 * result, the component exists only between a frame's execute and its cleanup.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CarEmitterShakeSystem : ReactiveSystem<AbilityEntity>, ICleanupSystem
{
	readonly CarsAbilityService carsAbilityService;
	readonly IGroup<EmitterEntity> durationEmitters;
	readonly List<EmitterEntity> durationEmittersBuffer;

	public CarEmitterShakeSystem(Contexts contexts, Services services) : base(contexts.ability)
	{
		carsAbilityService = services.CarsAbilityService;
		durationEmitters = contexts.emitter.GetGroup(EmitterMatcher.AllOf(EmitterMatcher.Emitter, EmitterMatcher.EmitterShake));
		durationEmittersBuffer = new List<EmitterEntity>();
	}

	protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
	{
		return context.CreateCollector(AbilityMatcher.AbilityPreparation.NoneOf(AbilityMatcher.TimeRemaining));
	}

	protected override bool Filter(AbilityEntity entity)
	{
		// There is no card check: every ready preparation shakes its emitter.
		return entity.hasAbilityPreparation && entity.hasTimeRemaining == false;
	}

	protected override void Execute(List<AbilityEntity> entities)
	{
		for (int i = 0; i < entities.Count; i++) 
		{
			var cardAbilityData = Data.Cards.GetCardAbilityData(entities[i].abilityPreparation.card);
			
			var emitter = carsAbilityService.GetEmitterForAbilityWithType(entities[i], entities[i].emitter.type);
			
			// Replace works whether or not a shake is already present; with two preparations on
			// one emitter in a frame, the later one's duration remains.
			emitter.ReplaceEmitterShake(cardAbilityData.emitterDuration);
		}
	}
	
	public void Cleanup()
	{
		// Filling the buffer first means removing components cannot change the group being
		// iterated.
		durationEmitters.GetEntities(durationEmittersBuffer);
		for (int i = 0; i < durationEmittersBuffer.Count; i++)
		{
			durationEmittersBuffer[i].RemoveEmitterShake();
		}
	}
}
