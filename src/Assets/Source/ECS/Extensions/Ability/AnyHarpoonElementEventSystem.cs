/*
 * Calls every any-harpoon-element listener for each ability entity that gets the harpoon element
 * flag, passing just that entity. Entities collected when the flag is set are checked again; with
 * no listener entities, nothing is called.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class AnyHarpoonElementEventSystem : ReactiveSystem<AbilityEntity> {

    /// <summary>
    /// Listener entities are read again for each flagged entity, so one added during a callback is
    /// reached from the next flagged entity on.
    /// </summary>
    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAnyHarpoonElementListener> _listenerBuffer;

    public AnyHarpoonElementEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyHarpoonElementListener);
        _entityBuffer = new List<AbilityEntity>();
        _listenerBuffer = new List<IAnyHarpoonElementListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.HarpoonElement.Added());
    }

    protected override bool Filter(AbilityEntity entity) {
        // Drops entities whose flag was cleared between being collected and this run.
        return entity.isHarpoonElement;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // A snapshot, so callbacks may add or remove listeners safely for this loop.
                _listenerBuffer.AddRange(listenerEntity.anyHarpoonElementListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyHarpoonElement(e);
                }
            }
        }
    }
}
