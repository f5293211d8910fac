/*
 * Reports the loss of selection across the slot context: when Selected is removed from any slot,
 * each listener on every entity in the SlotAnySelectedRemovedListener group is told which slot
 * lost it.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SlotAnySelectedRemovedEventSystem : ReactiveSystem<SlotEntity> {

    readonly IGroup<SlotEntity> _listeners;
    readonly List<SlotEntity> _entityBuffer;
    readonly List<ISlotAnySelectedRemovedListener> _listenerBuffer;

    public SlotAnySelectedRemovedEventSystem(Contexts contexts) : base(contexts.slot) {
        _listeners = contexts.slot.GetGroup(SlotMatcher.SlotAnySelectedRemovedListener);
        _entityBuffer = new List<SlotEntity>();
        _listenerBuffer = new List<ISlotAnySelectedRemovedListener>();
    }

    protected override ICollector<SlotEntity> GetTrigger(IContext<SlotEntity> context) {
        return context.CreateCollector(SlotMatcher.Selected.Removed());
    }

    protected override bool Filter(SlotEntity entity) {
        // A slot that was selected again before this system runs still has the flag, so no removal
        // is reported for it.
        return !entity.isSelected;
    }

    protected override void Execute(List<SlotEntity> entities) {
        foreach (var entity in entities) {
            // The group is read again for each slot, so listener entities added or removed during
            // callbacks are seen from the next slot onward.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.slotAnySelectedRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnySelectedRemoved(entity);
                }
            }
        }
    }
}
