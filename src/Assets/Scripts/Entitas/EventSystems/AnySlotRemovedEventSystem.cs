/// <summary>
/// Tells every any-listener when a slot entity loses its Slot component. The collector gathers
/// removals, and Filter keeps only entities still without Slot at run time. Each one is passed
/// alone, since its slot data is gone.
/// </summary>
public sealed class AnySlotRemovedEventSystem : Entitas.ReactiveSystem<SlotEntity> {

    readonly Entitas.IGroup<SlotEntity> _listeners;
    readonly System.Collections.Generic.List<SlotEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnySlotRemovedListener> _listenerBuffer;

    public AnySlotRemovedEventSystem(Contexts contexts) : base(contexts.slot) {
        _listeners = contexts.slot.GetGroup(SlotMatcher.AnySlotRemovedListener);
        _entityBuffer = new System.Collections.Generic.List<SlotEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnySlotRemovedListener>();
    }

    protected override Entitas.ICollector<SlotEntity> GetTrigger(Entitas.IContext<SlotEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<SlotEntity>(context, Entitas.TriggerOnEventMatcherExtension.Removed<SlotEntity>(SlotMatcher.Slot));
    }

    protected override bool Filter(SlotEntity entity) {
        // An entity that got Slot back before the run is skipped, so listeners never see a removal
        // of a slot that is present.
        return !entity.hasSlot;
    }

    protected override void Execute(System.Collections.Generic.List<SlotEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // Listeners are copied, so one can unsubscribe during its callback.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anySlotRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnySlotRemoved(e);
                }
            }
        }
    }
}
