/*
 * Reports each meta entity that gains ChestState, with its chestStateType, to every listener
 * registered through AnyChestStateListener.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyChestStateEventSystem : ReactiveSystem<MetaEntity> {
    readonly IGroup<MetaEntity> _listeners;
    readonly List<MetaEntity> _entityBuffer;
    readonly List<IAnyChestStateListener> _listenerBuffer;

    public AnyChestStateEventSystem(Contexts contexts) : base(contexts.meta) {
        _listeners = contexts.meta.GetGroup(MetaMatcher.AnyChestStateListener);
        _entityBuffer = new List<MetaEntity>();
        _listenerBuffer = new List<IAnyChestStateListener>();
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
        return context.CreateCollector(MetaMatcher.ChestState.Added());
    }

    protected override bool Filter(MetaEntity entity) {
        // Guards against entities whose ChestState was removed after being collected, because the
        // state type is read from it below.
        return entity.hasChestState;
    }

    protected override void Execute(List<MetaEntity> entities) {
        foreach (var e in entities) {
            // The component is read once per entity, before any listener is called. For example,
            // entities A and B with 2 listeners give A's two calls first, then B's two.
            var c = e.chestState;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyChestStateListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyChestState(e, c.chestStateType);
                }
            }
        }
    }
}
