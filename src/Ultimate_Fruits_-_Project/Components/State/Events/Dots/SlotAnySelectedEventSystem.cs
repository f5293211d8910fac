/*
 * Broadcasts slot selection: when any slot entity gains Selected, every listener on every entity
 * in the SlotAnySelectedListener group is called with that slot, so listeners need not sit on the
 * slot itself.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SlotAnySelectedEventSystem : ReactiveSystem<SlotEntity> {

    readonly IGroup<SlotEntity> _listeners;
    readonly List<SlotEntity> _entityBuffer;
    readonly List<ISlotAnySelectedListener> _listenerBuffer;

    public SlotAnySelectedEventSystem(Contexts contexts) : base(contexts.slot) {
        // The group keeps track of every slot entity that currently carries the listener
        // component.
        _listeners = contexts.slot.GetGroup(SlotMatcher.SlotAnySelectedListener);
        _entityBuffer = new List<SlotEntity>();
        _listenerBuffer = new List<ISlotAnySelectedListener>();
    }

    protected override ICollector<SlotEntity> GetTrigger(IContext<SlotEntity> context) {
        return context.CreateCollector(SlotMatcher.Selected.Added());
    }

    protected override bool Filter(SlotEntity entity) {
        // Only the flag is checked, because the listeners live on other entities.
        return entity.isSelected;
    }

    protected override void Execute(List<SlotEntity> entities) {
        foreach (var entity in entities) {
            // The group's current members are copied into the reused buffer. For example, two
            // selected slots and three listener entities holding one listener each give six calls.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.slotAnySelectedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnySelected(entity);
                }
            }
        }
    }
}
