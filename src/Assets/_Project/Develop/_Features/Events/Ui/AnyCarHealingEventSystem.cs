/*
 * Reacts to UI entities gaining CarHealing and sends each entity with its healing value to all
 * listeners held by AnyCarHealingListener entities.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyCarHealingEventSystem : ReactiveSystem<UiEntity> {

    readonly IGroup<UiEntity> _listeners;
    readonly List<UiEntity> _entityBuffer;
    readonly List<IAnyCarHealingListener> _listenerBuffer;

    public AnyCarHealingEventSystem(Contexts contexts) : base(contexts.ui) {
        _listeners = contexts.ui.GetGroup(UiMatcher.AnyCarHealingListener);
		_entityBuffer = new List<UiEntity>();
		_listenerBuffer = new List<IAnyCarHealingListener>();
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
        return context.CreateCollector(UiMatcher.CarHealing.Added());
    }

    protected override bool Filter(UiEntity entity) {
		// Removal of CarHealing between collection and execute skips the entity.
		return entity.hasCarHealing;
    }

    protected override void Execute(List<UiEntity> entities) {
        foreach (var e in entities) {
            // Captured before dispatch so every listener gets the value from this single read.
            var component = e.carHealing;
            foreach (var g in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				// Copying lets a callback alter g's listener list without breaking the loop.
				_listenerBuffer.AddRange(g.anyCarHealingListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyCarHealing(e, component.value);
				}
            }
        }
    }
}
