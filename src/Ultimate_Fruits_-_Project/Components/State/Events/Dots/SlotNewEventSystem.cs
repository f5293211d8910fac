/*
 * Calls the listeners attached to a slot entity once it gains the New flag, passing only the
 * entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SlotNewEventSystem : ReactiveSystem<SlotEntity> {

    readonly List<ISlotNewListener> _listenerBuffer;

    public SlotNewEventSystem(Contexts contexts) : base(contexts.slot) {
        _listenerBuffer = new List<ISlotNewListener>();
    }

    protected override ICollector<SlotEntity> GetTrigger(IContext<SlotEntity> context) {
        return context.CreateCollector(SlotMatcher.New.Added());
    }

    protected override bool Filter(SlotEntity entity) {
        // Skipped if New or the listener component was removed between collection and execution.
        return entity.isNew && entity.hasSlotNewListener;
    }

    protected override void Execute(List<SlotEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Copied so that callbacks which change this entity's listeners don't disturb the
            // loop.
            _listenerBuffer.AddRange(e.slotNewListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnNew(e);
            }
        }
    }
}
