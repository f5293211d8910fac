/*
 * Tells every any-healing-shield-element listener when an ability entity gets the healing shield
 * element flag, passing only the entity. Collected entities are filtered again, and each surviving
 * one reaches every listener on every listener entity.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class AnyHealingShieldElementEventSystem : ReactiveSystem<AbilityEntity> {

    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    /// <summary>
    /// One list reused across all runs to copy listeners before calling them.
    /// </summary>
    readonly List<IAnyHealingShieldElementListener> _listenerBuffer;

    public AnyHealingShieldElementEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyHealingShieldElementListener);
        _entityBuffer = new List<AbilityEntity>();
        _listenerBuffer = new List<IAnyHealingShieldElementListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.HealingShieldElement.Added());
    }

    protected override bool Filter(AbilityEntity entity) {
        // The flag can be cleared after it was set; those entities are skipped.
        return entity.isHealingShieldElement;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            // Listener entities are fetched anew for each flagged entity, so changes made by
            // earlier callbacks show up here.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyHealingShieldElementListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyHealingShieldElement(e);
                }
            }
        }
    }
}
