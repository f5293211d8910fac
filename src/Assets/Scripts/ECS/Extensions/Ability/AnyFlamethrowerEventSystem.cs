/*
 * Tells listeners in the ability context when an entity gains a flamethrower component, passing
 * that entity and the component's info. Each collected entity goes to every listener of every
 * listener entity, so two entities and three listeners give six calls.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class AnyFlamethrowerEventSystem : ReactiveSystem<AbilityEntity> {

    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAnyFlamethrowerListener> _listenerBuffer;

    public AnyFlamethrowerEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyFlamethrowerListener);
        _entityBuffer = new List<AbilityEntity>();
        _listenerBuffer = new List<IAnyFlamethrowerListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.Flamethrower.Added());
    }

    /// <summary>
    /// An entity whose flamethrower was removed again before this run is skipped and nobody hears
    /// of it.
    /// </summary>
    protected override bool Filter(AbilityEntity entity) {
        return entity.hasFlamethrower;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            var flamethrower = e.flamethrower;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Listeners are copied first, so a callback that edits this list does not disturb
                // the loop.
                _listenerBuffer.AddRange(listenerEntity.anyFlamethrowerListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyFlamethrower(e, flamethrower.info);
                }
            }
        }
    }
}
