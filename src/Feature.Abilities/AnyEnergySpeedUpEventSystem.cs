/*
 * Calls OnAnyEnergySpeedUp for each ability entity that gets the EnergySpeedUp flag, on every
 * listener held in AnyEnergySpeedUpListener components.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyEnergySpeedUpEventSystem : ReactiveSystem<AbilityEntity> {
    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAnyEnergySpeedUpListener> _listenerBuffer;

    public AnyEnergySpeedUpEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyEnergySpeedUpListener);
        _entityBuffer = new List<AbilityEntity>();
        _listenerBuffer = new List<IAnyEnergySpeedUpListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.EnergySpeedUp.Added());
    }

    protected override bool Filter(AbilityEntity entity) {
        // Flagged entities whose flag was cleared again before Execute are left out.
        return entity.isEnergySpeedUp;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        // There is one callback per listener per flagged entity. For example, 3 flagged entities
        // and 2 listeners in total give 6 calls.
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // A callback may change this listener list. Because the loop works from the copy,
                // the change takes effect from the next flagged entity onward.
                _listenerBuffer.AddRange(listenerEntity.anyEnergySpeedUpListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyEnergySpeedUp(e);
                }
            }
        }
    }
}
