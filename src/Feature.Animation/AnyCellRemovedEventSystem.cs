/*
 * Tells each AnyCellRemovedListener listener in the motion context about every motion entity that
 * has lost its Cell flag.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyCellRemovedEventSystem : ReactiveSystem<MotionEntity> {
    readonly IGroup<MotionEntity> _listeners;
    readonly List<MotionEntity> _entityBuffer;
    readonly List<IAnyCellRemovedListener> _listenerBuffer;

    public AnyCellRemovedEventSystem(Contexts contexts) : base(contexts.motion) {
        _listeners = contexts.motion.GetGroup(MotionMatcher.AnyCellRemovedListener);
        _entityBuffer = new List<MotionEntity>();
        _listenerBuffer = new List<IAnyCellRemovedListener>();
    }

    protected override ICollector<MotionEntity> GetTrigger(IContext<MotionEntity> context) {
        return context.CreateCollector(MotionMatcher.Cell.Removed());
    }

    protected override bool Filter(MotionEntity entity) {
        // Skips entities that got Cell back before this system ran, so only a removal that still
        // holds is reported.
        return !entity.isCell;
    }

    protected override void Execute(List<MotionEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copies the list before iterating, so a listener that removes itself from this
                // list inside OnAnyCellRemoved does not affect the loop.
                _listenerBuffer.AddRange(listenerEntity.anyCellRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyCellRemoved(e);
                }
            }
        }
    }
}
