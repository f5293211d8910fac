/*
 * Tells an ability entity's own listeners that its AbilityHandler component was removed. The
 * collector gathers entities that lost the component. Filter drops any entity that has the
 * component again or has no listener list. Execute then calls OnAbilityHandlerRemoved on each
 * listener of each remaining entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AbilityAbilityHandlerRemovedEventSystem : ReactiveSystem<AbilityEntity>
{
    readonly List<IAbilityAbilityHandlerRemovedListener> _listenerBuffer;

    public AbilityAbilityHandlerRemovedEventSystem(Contexts contexts) : base(contexts.ability)
    {
        _listenerBuffer = new List<IAbilityAbilityHandlerRemovedListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context)
    {
        return context.CreateCollector(AbilityMatcher.AbilityHandler.Removed());
    }

    protected override bool Filter(AbilityEntity entity)
    {
        return !entity.hasAbilityHandler && entity.hasAbilityAbilityHandlerRemovedListener;
    }

    protected override void Execute(List<AbilityEntity> entities)
    {
        foreach (var e in entities)
        {
            _listenerBuffer.Clear();
            // Listeners are copied into the reused buffer first, so a callback can add or remove
            // listeners on the entity without changing the list being iterated.
            _listenerBuffer.AddRange(e.abilityAbilityHandlerRemovedListener.value);
            foreach (var listener in _listenerBuffer)
            {
                listener.OnAbilityHandlerRemoved(e);
            }
        }
    }
}
