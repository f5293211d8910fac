/*
 * Reacts to ability entities that gain AbilityPreparation: at execute time, each such entity and
 * its card go to every listener on every entity in the AnyAbilityPreparationListener group, so N
 * changed entities and M listener entities give N×M list dispatches.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyAbilityPreparationEventSystem : ReactiveSystem<AbilityEntity> {

    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAnyAbilityPreparationListener> _listenerBuffer;

    public AnyAbilityPreparationEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyAbilityPreparationListener);
		_entityBuffer = new List<AbilityEntity>();
		_listenerBuffer = new List<IAnyAbilityPreparationListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.AbilityPreparation.Added());
    }

    protected override bool Filter(AbilityEntity entity) {
		// Entities that lost the component after collection are dropped here, so card is never
		// read from a missing component.
		return entity.hasAbilityPreparation;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            var component = e.abilityPreparation;
            foreach (var g in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				// Copying the listener list lets a callback unsubscribe without breaking the loop
				// below.
				_listenerBuffer.AddRange(g.anyAbilityPreparationListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyAbilityPreparation(e, component.card);
				}
            }
        }
    }
}
