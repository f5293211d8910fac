/*
 * Forwards a slot entity's Parent component to the listeners on that entity when Parent is added,
 * handing over the parent value and the worldPositionStays flag.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SlotParentEventSystem : ReactiveSystem<SlotEntity> {

    readonly List<ISlotParentListener> _listenerBuffer;

    public SlotParentEventSystem(Contexts contexts) : base(contexts.slot) {
        _listenerBuffer = new List<ISlotParentListener>();
    }

    protected override ICollector<SlotEntity> GetTrigger(IContext<SlotEntity> context) {
        return context.CreateCollector(SlotMatcher.Parent.Added());
    }

    protected override bool Filter(SlotEntity entity) {
        return entity.hasParent && entity.hasSlotParentListener;
    }

    protected override void Execute(List<SlotEntity> entities) {
        foreach (var e in entities) {
            // Values are read when the system runs, not when Parent was added, so listeners get
            // the component's state at that moment.
            var component = e.parent;
            _listenerBuffer.Clear();
            // The listener snapshot lets a callback subscribe or unsubscribe without breaking the
            // loop.
            _listenerBuffer.AddRange(e.slotParentListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnParent(e, component.value, component.worldPositionStays);
            }
        }
    }
}
