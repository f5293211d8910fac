//------------------------------------------------------------------
//------------------------------------------------------------------
//   This file is auto-generated. Do not manually change this file. 
//------------------------------------------------------------------
//------------------------------------------------------------------

using System.Collections.Generic;
using Entitas;

/// <summary>
/// Delivers the state field of a meta entity's ChestHangarState component to that entity's
/// listeners whenever the component is added or replaced.
/// </summary>
public sealed class ChestHangarStateEventSystem : ReactiveSystem<MetaEntity> {

    readonly List<IChestHangarStateListener> _listenerBuffer;

    public ChestHangarStateEventSystem(Contexts contexts) : base(contexts.meta) {
        _listenerBuffer = new List<IChestHangarStateListener>();
    }

    protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context) {
        return context.CreateCollector(MetaMatcher.ChestHangarState.Added());
    }

    protected override bool Filter(MetaEntity entity) {
        // This is checked again at Execute because the component may have been removed after
        // collection. Skipping such an entity avoids reading a component that is no longer there.
        return entity.hasChestHangarState && entity.hasChestHangarStateListener;
    }

    protected override void Execute(List<MetaEntity> entities) {
        foreach (var e in entities) {
            var component = e.chestHangarState;
            _listenerBuffer.Clear();
            // Taking a snapshot of the listeners means that one registering or unregistering
            // during a callback does not change who is called in this pass.
            _listenerBuffer.AddRange(e.chestHangarStateListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnChestHangarState(e, component.state);
            }
        }
    }
}
