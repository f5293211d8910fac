/*
 * Reacts to UI entities flagged AllRewardReceived, passing each newly flagged entity to every
 * listener registered on AnyAllRewardReceivedListener entities.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyAllRewardReceivedEventSystem : ReactiveSystem<UiEntity> {

    readonly IGroup<UiEntity> _listeners;
    readonly List<UiEntity> _entityBuffer;
    /// <summary>
    /// Cleared and refilled per listener entity, so the callback loop iterates a copy, not the
    /// component's own list.
    /// </summary>
    readonly List<IAnyAllRewardReceivedListener> _listenerBuffer;

    public AnyAllRewardReceivedEventSystem(Contexts contexts) : base(contexts.ui) {
        _listeners = contexts.ui.GetGroup(UiMatcher.AnyAllRewardReceivedListener);
		_entityBuffer = new List<UiEntity>();
		_listenerBuffer = new List<IAnyAllRewardReceivedListener>();
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
        return context.CreateCollector(UiMatcher.AllRewardReceived.Added());
    }

    protected override bool Filter(UiEntity entity) {
		// Entities unflagged after collection are skipped.
		return entity.isAllRewardReceived;
    }

    protected override void Execute(List<UiEntity> entities) {
        foreach (var e in entities) {
            // Re-read for each flagged entity, so listener entities added in a callback are
            // reached by later flagged entities in this pass.
            foreach (var g in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				_listenerBuffer.AddRange(g.anyAllRewardReceivedListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyAllRewardReceived(e);
				}
            }
        }
    }
}
