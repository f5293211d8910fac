/*
 * Tells all any-launched listeners in the slot context when a slot entity gets the launched flag,
 * passing only the entity. With three launched slots and one listener, that listener is called
 * three times.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class AnyLaunchedEventSystem : ReactiveSystem<SlotEntity> {

    readonly IGroup<SlotEntity> _listeners;
    readonly List<SlotEntity> _entityBuffer;
    /// <summary>
    /// Reused to copy each listener entity's listeners before calling them.
    /// </summary>
    readonly List<IAnyLaunchedListener> _listenerBuffer;

    public AnyLaunchedEventSystem(Contexts contexts) : base(contexts.slot) {
        _listeners = contexts.slot.GetGroup(SlotMatcher.AnyLaunchedListener);
        _entityBuffer = new List<SlotEntity>();
        _listenerBuffer = new List<IAnyLaunchedListener>();
    }

    protected override ICollector<SlotEntity> GetTrigger(IContext<SlotEntity> context) {
        return context.CreateCollector(SlotMatcher.Launched.Added());
    }

    protected override bool Filter(SlotEntity entity) {
        // Skips slots whose launched flag was cleared after collection.
        return entity.isLaunched;
    }

    protected override void Execute(List<SlotEntity> entities) {
        foreach (var e in entities) {
            // Listener entities are fetched anew per slot, so one added by a callback hears the
            // remaining slots.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyLaunchedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyLaunched(e);
                }
            }
        }
    }
}
