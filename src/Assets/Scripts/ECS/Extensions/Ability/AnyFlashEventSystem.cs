/*
 * Reports each ability entity that gets the flash flag to every listener held by entities carrying
 * the any-flash listener component, passing only the entity. Calls go changed entity first, then
 * listener entity, then listener.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class AnyFlashEventSystem : ReactiveSystem<AbilityEntity> {

    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAnyFlashListener> _listenerBuffer;

    public AnyFlashEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyFlashListener);
        _entityBuffer = new List<AbilityEntity>();
        _listenerBuffer = new List<IAnyFlashListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.Flash.Added());
    }

    protected override bool Filter(AbilityEntity entity) {
        // The flag may have been cleared after it was set; such entities get no call.
        return entity.isFlash;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            // The group's current entities fill the reused buffer, so listener entities created or
            // destroyed by a callback do not break this loop.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyFlashListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyFlash(e);
                }
            }
        }
    }
}
