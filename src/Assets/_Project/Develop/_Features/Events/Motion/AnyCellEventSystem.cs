/*
 * Reacts to motion entities flagged Cell, passing each to every listener held by entities in the
 * AnyCellListener group.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyCellEventSystem : ReactiveSystem<MotionEntity> {

    readonly IGroup<MotionEntity> _listeners;
    readonly List<MotionEntity> _entityBuffer;
    /// <summary>
    /// Shared across all dispatches and cleared before each fill, so it holds only the current
    /// listener entity's listeners.
    /// </summary>
    readonly List<IAnyCellListener> _listenerBuffer;

    public AnyCellEventSystem(Contexts contexts) : base(contexts.motion) {
        _listeners = contexts.motion.GetGroup(MotionMatcher.AnyCellListener);
		_entityBuffer = new List<MotionEntity>();
		_listenerBuffer = new List<IAnyCellListener>();
    }

    protected override ICollector<MotionEntity> GetTrigger(IContext<MotionEntity> context) {
        return context.CreateCollector(MotionMatcher.Cell.Added());
    }

    protected override bool Filter(MotionEntity entity) {
		// Entities unflagged before execute raise no event.
		return entity.isCell;
    }

    protected override void Execute(List<MotionEntity> entities) {
        foreach (var e in entities) {
            foreach (var g in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				// Iterating a copy keeps the loop valid when a callback edits g's listener list.
				_listenerBuffer.AddRange(g.anyCellListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyCell(e);
				}
            }
        }
    }
}
