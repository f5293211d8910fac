/*
 * Reacts to ability entities flagged AbsorbingTurboElement and passes each one to all listeners
 * held by AnyAbsorbingTurboElementListener entities; with no listener entities the collected
 * entities are consumed without any callback.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyAbsorbingTurboElementEventSystem : ReactiveSystem<AbilityEntity> {

    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAnyAbsorbingTurboElementListener> _listenerBuffer;

    public AnyAbsorbingTurboElementEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyAbsorbingTurboElementListener);
		_entityBuffer = new List<AbilityEntity>();
		_listenerBuffer = new List<IAnyAbsorbingTurboElementListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.AbsorbingTurboElement.Added());
    }

    protected override bool Filter(AbilityEntity entity) {
		// Filters out entities whose flag was cleared between collection and this execute.
		return entity.isAbsorbingTurboElement;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            // The group is re-read for each flagged entity, so a listener entity created in a
            // callback also hears the remaining flagged entities of this pass.
            foreach (var g in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				_listenerBuffer.AddRange(g.anyAbsorbingTurboElementListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyAbsorbingTurboElement(e);
				}
            }
        }
    }
}
