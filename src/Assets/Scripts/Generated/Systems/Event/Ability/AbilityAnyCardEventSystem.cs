/*
 * Sends Card additions to every entity in the ability context that carries an
 * AbilityAnyCardListener, not only to the entity that changed. For each collected entity that
 * still has a Card, it walks the listener group and calls OnAnyCard with that card's type on each
 * listener of each listener entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AbilityAnyCardEventSystem : ReactiveSystem<AbilityEntity>
{
    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAbilityAnyCardListener> _listenerBuffer;

    public AbilityAnyCardEventSystem(Contexts contexts) : base(contexts.ability)
    {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AbilityAnyCardListener);
        _entityBuffer = new List<AbilityEntity>();
        _listenerBuffer = new List<IAbilityAnyCardListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context.CreateCollector(AbilityMatcher.Card.Added());
    }

    protected override bool Filter(AbilityEntity entity)
    {
        return entity.hasCard;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
		foreach (var e in entities)
        {
            var component = e.card;
            // GetEntities refills the shared buffer with the group's current members for every
            // changed entity. Listener entities that join or leave during callbacks therefore do
            // not disturb this loop. For example, 2 changed entities and 3 listener entities with
            // one listener each give 6 calls.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.abilityAnyCardListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnAnyCard(e, component.type);
                }
            }
        }
    }
}
