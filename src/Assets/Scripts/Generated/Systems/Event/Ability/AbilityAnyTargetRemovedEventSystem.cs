/*
 * Sends Target removals to every ability entity that holds an AbilityAnyTargetRemovedListener.
 * Filter skips entities that have regained a Target before the system runs. Each listener is
 * called with the entity alone.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AbilityAnyTargetRemovedEventSystem : ReactiveSystem<AbilityEntity>
{
    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAbilityAnyTargetRemovedListener> _listenerBuffer;

    public AbilityAnyTargetRemovedEventSystem(Contexts contexts) : base(contexts.ability)
    {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AbilityAnyTargetRemovedListener);
        _entityBuffer = new List<AbilityEntity>();
        _listenerBuffer = new List<IAbilityAnyTargetRemovedListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context.CreateCollector(AbilityMatcher.Target.Removed());
    }

    protected override bool Filter(AbilityEntity entity)
    {
        return !entity.hasTarget;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
		foreach (var e in entities)
        {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                // The listener list is copied before iterating, so a listener may unsubscribe
                // itself inside OnAnyTargetRemoved without altering the list being walked.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.abilityAnyTargetRemovedListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnAnyTargetRemoved(e);
                }
            }
        }
    }
}
