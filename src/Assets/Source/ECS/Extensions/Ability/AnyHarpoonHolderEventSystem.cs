/*
 * Notifies listeners whenever an ability entity becomes a harpoon holder, handing each listener
 * the entity alone. With one flagged entity and two listener entities holding three listeners
 * between them, three calls are made, in group then list order.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class AnyHarpoonHolderEventSystem : ReactiveSystem<AbilityEntity> {

    readonly IGroup<AbilityEntity> _listeners;
    /// <summary>
    /// Reused on every run so fetching the listener entities allocates no new list.
    /// </summary>
    readonly List<AbilityEntity> _entityBuffer;
    readonly List<IAnyHarpoonHolderListener> _listenerBuffer;

    public AnyHarpoonHolderEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyHarpoonHolderListener);
        _entityBuffer = new List<AbilityEntity>();
        _listenerBuffer = new List<IAnyHarpoonHolderListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.HarpoonHolder.Added());
    }

    protected override bool Filter(AbilityEntity entity) {
        // An entity unflagged after it was collected gets no call.
        return entity.isHarpoonHolder;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copied out, so a listener removing itself mid-callback does not upset the
                // iteration.
                _listenerBuffer.AddRange(listenerEntity.anyHarpoonHolderListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyHarpoonHolder(e);
                }
            }
        }
    }
}
