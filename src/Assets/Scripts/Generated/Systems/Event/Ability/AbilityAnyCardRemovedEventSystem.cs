/*
 * Sends Card removals to every entity in the ability context that holds an
 * AbilityAnyCardRemovedListener. Filter drops entities that have a Card again by the time the
 * system runs. Each listener receives only the entity, because the removed component is no longer
 * available.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AbilityAnyCardRemovedEventSystem : ReactiveSystem<AbilityEntity>
{
    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAbilityAnyCardRemovedListener> _listenerBuffer;

    public AbilityAnyCardRemovedEventSystem(Contexts contexts) : base(contexts.ability)
    {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AbilityAnyCardRemovedListener);
        _entityBuffer = new List<AbilityEntity>();
        _listenerBuffer = new List<IAbilityAnyCardRemovedListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context.CreateCollector(AbilityMatcher.Card.Removed());
    }

    protected override bool Filter(AbilityEntity entity)
    {
        return !entity.hasCard;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
		foreach (var e in entities)
        {
            // The listener group is snapshotted again for each removed entity. Every listener
            // entity is therefore told once per removal, as in 2 removals × 3 listener entities =
            // 6 notifications.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.abilityAnyCardRemovedListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnAnyCardRemoved(e);
                }
            }
        }
    }
}
