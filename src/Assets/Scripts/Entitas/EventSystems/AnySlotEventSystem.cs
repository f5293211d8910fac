/// <summary>
/// Broadcasts each slot entity that gains a Slot component to every any-listener, with the
/// component's index, type and slot fields. Filter drops entities that lost Slot before the run.
/// The rest are sent to each listener on each listener entity.
/// </summary>
public sealed class AnySlotEventSystem : Entitas.ReactiveSystem<SlotEntity> {

    readonly Entitas.IGroup<SlotEntity> _listeners;
    readonly System.Collections.Generic.List<SlotEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnySlotListener> _listenerBuffer;

    public AnySlotEventSystem(Contexts contexts) : base(contexts.slot) {
        _listeners = contexts.slot.GetGroup(SlotMatcher.AnySlotListener);
        _entityBuffer = new System.Collections.Generic.List<SlotEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnySlotListener>();
    }

    protected override Entitas.ICollector<SlotEntity> GetTrigger(Entitas.IContext<SlotEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<SlotEntity>(context, Entitas.TriggerOnEventMatcherExtension.Added<SlotEntity>(SlotMatcher.Slot));
    }

    protected override bool Filter(SlotEntity entity) {
        return entity.hasSlot;
    }

    protected override void Execute(System.Collections.Generic.List<SlotEntity> entities) {
        foreach (var e in entities) {
            // All three fields come from this one component for every listener call.
            var component = e.slot;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // Copying the listener list lets callbacks add or remove listeners without
                // disturbing the loop.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anySlotListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnySlot(e, component.index, component.type, component.slot);
                }
            }
        }
    }
}
