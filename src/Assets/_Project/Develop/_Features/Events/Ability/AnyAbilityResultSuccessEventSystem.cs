/*
 * Reacts to ability entities gaining AbilityResultSuccess, passing each entity and the component's
 * value to every listener held by entities in the AnyAbilityResultSuccessListener group.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyAbilityResultSuccessEventSystem : ReactiveSystem<AbilityEntity> {

    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAnyAbilityResultSuccessListener> _listenerBuffer;

    public AnyAbilityResultSuccessEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyAbilityResultSuccessListener);
		_entityBuffer = new List<AbilityEntity>();
		_listenerBuffer = new List<IAnyAbilityResultSuccessListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.AbilityResultSuccess.Added());
    }

    protected override bool Filter(AbilityEntity entity) {
		// A component removed between collection and execute fails this check and yields no event.
		return entity.hasAbilityResultSuccess;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            // Read once per changed entity, before any listener runs, so all listeners in this
            // pass get the value from the same component read.
            var component = e.abilityResultSuccess;
            foreach (var g in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				_listenerBuffer.AddRange(g.anyAbilityResultSuccessListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyAbilityResultSuccess(e, component.value);
				}
            }
        }
    }
}
