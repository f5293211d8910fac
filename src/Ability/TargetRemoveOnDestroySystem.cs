/*
 * Clears the Target component from every non-destroyed ability entity whose target is a car that
 * has just gained Destroyed. Execute copies the ability group once into a reused list, then for
 * each destroyed car in the batch scans that list and removes both the component and the matching
 * list entry.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ability, Scenario]
[Event(EventTarget.Any)]
[Event(EventTarget.Any, EventType.Removed)]
public sealed class TargetComponent : IComponent { public CarEntity value; }

public sealed class TargetRemoveOnDestroySystem : ReactiveSystem<CarEntity>
{
	private readonly IGroup<AbilityEntity> targetingAbilities;
	private readonly List<AbilityEntity>   targetingAbilitiesBuffer;

	public TargetRemoveOnDestroySystem(Contexts contexts, Services services)
		: base(contexts.car)
	{
		targetingAbilities = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.Target).NoneOf(AbilityMatcher.Destroyed));
		targetingAbilitiesBuffer = new List<AbilityEntity>();
	}

	protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context)
	{
		return context.CreateCollector(CarMatcher.Destroyed.Added());
	}

	/// <summary>
	/// Checked again at execution time, because a collected car may have lost Car or Destroyed
	/// since it was collected.
	/// </summary>
	protected override bool Filter(CarEntity entity) => entity.hasCar && entity.isDestroyed;

	protected override void Execute(List<CarEntity> entities)
	{
		targetingAbilities.GetEntities(targetingAbilitiesBuffer);

		foreach (var carEntity in entities)
		{
			// Walking backwards lets RemoveAt(i) run without skipping the next entry. Dropping the
			// entry also means a later car in the same batch never reads target from an entity
			// whose Target has just been removed.
			for (int i = targetingAbilitiesBuffer.Count - 1; i >= 0; i--)
			{
				if (targetingAbilitiesBuffer[i].target.value == carEntity)
				{
					targetingAbilitiesBuffer[i].RemoveTarget();
					targetingAbilitiesBuffer.RemoveAt(i);
				}
			}
		}
	}
}
