/*
 * Reacts to ability entities gaining AbilityTrail and reports each with its trail type to all
 * listeners registered on AnyAbilityTrailListener entities, once per changed entity per listener
 * entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyAbilityTrailEventSystem : ReactiveSystem<AbilityEntity> {

    readonly IGroup<AbilityEntity> _listeners;
    /// <summary>
    /// Reused by GetEntities, so the listener group is snapshotted for each changed entity without
    /// allocating a new array.
    /// </summary>
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAnyAbilityTrailListener> _listenerBuffer;

    public AnyAbilityTrailEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyAbilityTrailListener);
		_entityBuffer = new List<AbilityEntity>();
		_listenerBuffer = new List<IAnyAbilityTrailListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.AbilityTrail.Added());
    }

    protected override bool Filter(AbilityEntity entity) {
		return entity.hasAbilityTrail;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            var component = e.abilityTrail;
            foreach (var g in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				// Iterating a copy means listeners added to or removed from g during a callback
				// take effect on the next dispatch.
				_listenerBuffer.AddRange(g.anyAbilityTrailListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyAbilityTrail(e, component.type);
				}
            }
        }
    }
}
