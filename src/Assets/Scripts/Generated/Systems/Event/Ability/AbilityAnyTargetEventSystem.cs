/*
 * Sends Target additions to every ability entity that holds an AbilityAnyTargetListener, not just
 * to the entity that changed. For each collected entity that still has a Target, the group of
 * listener entities is walked. Every one of their listeners gets OnAnyTarget with the changed
 * entity and its target value.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AbilityAnyTargetEventSystem : ReactiveSystem<AbilityEntity>
{
    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAbilityAnyTargetListener> _listenerBuffer;

    public AbilityAnyTargetEventSystem(Contexts contexts) : base(contexts.ability)
    {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AbilityAnyTargetListener);
        _entityBuffer = new List<AbilityEntity>();
        _listenerBuffer = new List<IAbilityAnyTargetListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context.CreateCollector(AbilityMatcher.Target.Added());
    }

    protected override bool Filter(AbilityEntity entity)
    {
        return entity.hasTarget;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
		foreach (var e in entities)
        {
            var component = e.target;
            // A fresh snapshot of the listener group is taken into the reused entity buffer for
            // each changed entity. Callbacks that attach or detach listener components therefore
            // do not break this loop.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.abilityAnyTargetListener.value);
                foreach (var listener in _listenerBuffer)
                {
                    listener.OnAnyTarget(e, component.value);
                }
            }
        }
    }
}
