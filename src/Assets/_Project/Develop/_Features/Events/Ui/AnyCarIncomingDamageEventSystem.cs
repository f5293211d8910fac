/*
 * Reacts to UI entities gaining CarIncomingDamage and passes each with its damage value to every
 * listener on AnyCarIncomingDamageListener entities; two damaged entities and one listener entity
 * mean two dispatches of that entity's list.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyCarIncomingDamageEventSystem : ReactiveSystem<UiEntity> {

    readonly IGroup<UiEntity> _listeners;
    readonly List<UiEntity> _entityBuffer;
    readonly List<IAnyCarIncomingDamageListener> _listenerBuffer;

    public AnyCarIncomingDamageEventSystem(Contexts contexts) : base(contexts.ui) {
        _listeners = contexts.ui.GetGroup(UiMatcher.AnyCarIncomingDamageListener);
		_entityBuffer = new List<UiEntity>();
		_listenerBuffer = new List<IAnyCarIncomingDamageListener>();
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
        return context.CreateCollector(UiMatcher.CarIncomingDamage.Added());
    }

    protected override bool Filter(UiEntity entity) {
		// Entities that lost the component before execute are skipped, so value is never read from
		// a missing component.
		return entity.hasCarIncomingDamage;
    }

    protected override void Execute(List<UiEntity> entities) {
        foreach (var e in entities) {
            var component = e.carIncomingDamage;
            foreach (var g in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				// A copy, so a callback can unsubscribe from g mid-loop.
				_listenerBuffer.AddRange(g.anyCarIncomingDamageListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyCarIncomingDamage(e, component.value);
				}
            }
        }
    }
}
