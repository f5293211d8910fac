/*
 * Collects abilities that get Hit or Trigger added, then checks every flame still tied to a rocket
 * by AbilityHandler. A flame whose rocket is in the batch is moved under the game root, given
 * DetachedFlameTime and marked to be destroyed once its TimeRemaining is removed.
 */
using System.Collections.Generic;
using Entitas;

// When a rocket explodes its flame stays behind in the world for a moment instead of vanishing with it.
public sealed class RocketTrailDetachSystem : ReactiveSystem<AbilityEntity>
{
	const float DetachedFlameTime = 1.5f;

	readonly IGroup<AbilityEntity> flames;
	readonly List<AbilityEntity> flamesBuffer;

	public RocketTrailDetachSystem(Contexts contexts, Services services) : base(contexts.ability)
	{
		flames = contexts.ability.GetGroup(AbilityMatcher.AllOf(AbilityMatcher.RocketFlame, AbilityMatcher.AbilityHandler));
		flamesBuffer = new List<AbilityEntity>();
	}

	protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
	{
		return context.CreateCollector(AbilityMatcher.Hit.Added(), AbilityMatcher.Trigger.Added());
	}

	protected override bool Filter(AbilityEntity entity)
	{
		return entity.isHit || entity.isTrigger;
	}

	protected override void Execute(List<AbilityEntity> entities)
	{
		foreach (AbilityEntity flame in flames.GetEntities(flamesBuffer))
		{
			if (!entities.Contains(flame.abilityHandler.value))
				continue;

			// Removing the link first drops the flame out of the flames group, so a later batch
			// cannot detach it a second time.
			flame.RemoveAbilityHandler();
			flame.ReplaceParent(GameController.Instance.Game, true);
			flame.ReplaceTimeRemaining(DetachedFlameTime);
			flame.isDestroyOnTimeRemainingRemove = true;
		}
	}
}
