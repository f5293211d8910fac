//------------------------------------------------------------------
//------------------------------------------------------------------
//   This file is auto-generated. Do not manually change this file. 
//------------------------------------------------------------------
//------------------------------------------------------------------

using System.Collections.Generic;
using Entitas;

/// <summary>
/// Calls the removal listeners on emitter entities after their Handler component is removed, and
/// the OnHandlerRemoved callback receives just the entity.
/// </summary>
public sealed class EmitterHandlerRemovedEventSystem : ReactiveSystem<EmitterEntity> {

    readonly List<IEmitterHandlerRemovedListener> _listenerBuffer;

    public EmitterHandlerRemovedEventSystem(Contexts contexts) : base(contexts.emitter) {
        _listenerBuffer = new List<IEmitterHandlerRemovedListener>();
    }

    protected override ICollector<EmitterEntity> GetTrigger(IContext<EmitterEntity> context) {
        return context.CreateCollector(EmitterMatcher.Handler.Removed());
    }

    protected override bool Filter(EmitterEntity entity) {
        // If Handler is present at Execute time, for example because it was removed and then set
        // anew, no removal callback is made. Entities lacking a removal-listener component are
        // skipped too.
        return !entity.hasHandler && entity.hasEmitterHandlerRemovedListener;
    }

    protected override void Execute(List<EmitterEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Listeners are copied before the calls, so one that alters the entity's listener list
            // partway through the loop does not disturb the iteration.
            _listenerBuffer.AddRange(e.emitterHandlerRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnHandlerRemoved(e);
            }
        }
    }
}
