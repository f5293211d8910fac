/*
 * Passes each ability entity that receives a harpoon hook component, with that component's info,
 * to every any-harpoon-hook listener. Entities are gathered when the component is added,
 * re-checked, then sent to each listener of each listener entity.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class AnyHarpoonHookEventSystem : ReactiveSystem<AbilityEntity> {

    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAnyHarpoonHookListener> _listenerBuffer;

    public AnyHarpoonHookEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyHarpoonHookListener);
        _entityBuffer = new List<AbilityEntity>();
        _listenerBuffer = new List<IAnyHarpoonHookListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.HarpoonHook.Added());
    }

    protected override bool Filter(AbilityEntity entity) {
        // Entities that lost the hook before this run are left out.
        return entity.hasHarpoonHook;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            // Taken once, so every listener for this entity gets info from the same component.
            var harpoonHook = e.harpoonHook;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Working on a copy keeps the loop valid if a callback edits the listener list.
                _listenerBuffer.AddRange(listenerEntity.anyHarpoonHookListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyHarpoonHook(e, harpoonHook.info);
                }
            }
        }
    }
}
