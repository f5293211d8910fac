/*
 * Reacts to ability entities flagged AbsorbingShieldElement; each newly flagged entity is passed
 * to every listener on entities in the AnyAbsorbingShieldElementListener group. The flag carries
 * no data, so only the entity goes out.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyAbsorbingShieldElementEventSystem : ReactiveSystem<AbilityEntity> {

    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAnyAbsorbingShieldElementListener> _listenerBuffer;

    public AnyAbsorbingShieldElementEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyAbsorbingShieldElementListener);
		_entityBuffer = new List<AbilityEntity>();
		_listenerBuffer = new List<IAnyAbsorbingShieldElementListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.AbsorbingShieldElement.Added());
    }

    protected override bool Filter(AbilityEntity entity) {
		// An entity unflagged again before execute raises no event.
		return entity.isAbsorbingShieldElement;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            foreach (var g in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				// The copy keeps the loop valid if a callback changes g's listener list.
				_listenerBuffer.AddRange(g.anyAbsorbingShieldElementListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyAbsorbingShieldElement(e);
				}
            }
        }
    }
}
