/*
 * Reacts to ability entities losing AbilityPreparation and tells every listener on every
 * AnyAbilityPreparationRemovedListener entity; only the entity is passed because the component and
 * its card are already gone.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyAbilityPreparationRemovedEventSystem : ReactiveSystem<AbilityEntity> {

    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAnyAbilityPreparationRemovedListener> _listenerBuffer;

    public AnyAbilityPreparationRemovedEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyAbilityPreparationRemovedListener);
		_entityBuffer = new List<AbilityEntity>();
		_listenerBuffer = new List<IAnyAbilityPreparationRemovedListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.AbilityPreparation.Removed());
    }

    protected override bool Filter(AbilityEntity entity) {
		// If the component was added back before execute, the entity is skipped, so listeners only
		// hear of removals that still hold.
		return !entity.hasAbilityPreparation;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            // GetEntities refills the shared buffer with the group's current members for each
            // removed entity, so a listener entity created inside a callback is reached from the
            // next removed entity on.
            foreach (var g in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				_listenerBuffer.AddRange(g.anyAbilityPreparationRemovedListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyAbilityPreparationRemoved(e);
				}
            }
        }
    }
}
