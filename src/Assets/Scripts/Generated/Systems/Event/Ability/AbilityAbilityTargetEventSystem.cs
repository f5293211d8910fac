/*
 * Tells an ability entity's own listeners when an AbilityTarget component is added to it. The
 * collector gathers entities that gained the component. Filter keeps only entities that still have
 * both the target and a listener list. Each listener receives the entity and the target's value.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AbilityAbilityTargetEventSystem : ReactiveSystem<AbilityEntity>
{
    readonly List<IAbilityAbilityTargetListener> _listenerBuffer;

    public AbilityAbilityTargetEventSystem(Contexts contexts) : base(contexts.ability)
    {
        _listenerBuffer = new List<IAbilityAbilityTargetListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context.CreateCollector(AbilityMatcher.AbilityTarget.Added());
    }

    protected override bool Filter(AbilityEntity entity)
    {
        return entity.hasAbilityTarget && entity.hasAbilityAbilityTargetListener;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        foreach (var e in entities)
        {
            // Fetched once per entity, before any listener runs, and passed to every listener of
            // that entity.
            var component = e.abilityTarget;
			_listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.abilityAbilityTargetListener.value);
            foreach (var listener in _listenerBuffer)
            {
                listener.OnAbilityTarget(e, component.value);
            }
        }
    }
}
