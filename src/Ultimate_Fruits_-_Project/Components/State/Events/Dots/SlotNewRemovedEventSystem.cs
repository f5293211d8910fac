/*
 * When a slot entity loses the New flag, each removal listener stored on that entity is called
 * with it.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SlotNewRemovedEventSystem : ReactiveSystem<SlotEntity> {

    readonly List<ISlotNewRemovedListener> _listenerBuffer;

    public SlotNewRemovedEventSystem(Contexts contexts) : base(contexts.slot) {
        _listenerBuffer = new List<ISlotNewRemovedListener>();
    }

    protected override ICollector<SlotEntity> GetTrigger(IContext<SlotEntity> context) {
        return context.CreateCollector(SlotMatcher.New.Removed());
    }

    protected override bool Filter(SlotEntity entity) {
        // A slot whose New flag was set again before this runs is skipped, as is a slot without
        // removal listeners.
        return !entity.isNew && entity.hasSlotNewRemovedListener;
    }

    protected override void Execute(List<SlotEntity> entities) {
        foreach (var e in entities) {
            // Cleared for each entity so the shared buffer holds only this slot's listeners.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.slotNewRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnNewRemoved(e);
            }
        }
    }
}
