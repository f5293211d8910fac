/*
 * Announces each ability entity flagged Emp to every listener stored on AnyEmpListener entities.
 * Only the entity is passed, since the flag has no fields.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyEmpEventSystem : ReactiveSystem<AbilityEntity> {
    readonly IGroup<AbilityEntity> _listeners;
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAnyEmpListener> _listenerBuffer;

    public AnyEmpEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyEmpListener);
        _entityBuffer = new List<AbilityEntity>();
        _listenerBuffer = new List<IAnyEmpListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.Emp.Added());
    }

    protected override bool Filter(AbilityEntity entity) {
        // Limits the batch to entities that are still flagged Emp when the system executes.
        return entity.isEmp;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // The buffer is cleared before each listener entity, so one entity's listeners
                // never carry over into the next entity's calls.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyEmpListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyEmp(e);
                }
            }
        }
    }
}
