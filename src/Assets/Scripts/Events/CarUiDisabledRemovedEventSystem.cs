//------------------------------------------------------------------
//------------------------------------------------------------------
//   This file is auto-generated. Do not manually change this file. 
//------------------------------------------------------------------
//------------------------------------------------------------------

using System.Collections.Generic;
using Entitas;

/// <summary>
/// Notifies the removal listeners on ua entities when the CarUiDisabled flag is cleared. The
/// collector first gathers the change, Filter then confirms it still holds, and each listener is
/// called with the entity.
/// </summary>
public sealed class CarUiDisabledRemovedEventSystem : ReactiveSystem<UaEntity> {

    readonly List<ICarUiDisabledRemovedListener> _listenerBuffer;

    public CarUiDisabledRemovedEventSystem(Contexts contexts) : base(contexts.ua) {
        _listenerBuffer = new List<ICarUiDisabledRemovedListener>();
    }

    protected override ICollector<UaEntity> GetTrigger(IContext<UaEntity> context) {
        return context.CreateCollector(UaMatcher.CarUiDisabled.Removed());
    }

    protected override bool Filter(UaEntity entity) {
        // A flag that is cleared and then set again before Execute fails the first test, so
        // listeners hear nothing when the flag is set at the moment the system runs.
        return !entity.isCarUiDisabled && entity.hasCarUiDisabledRemovedListener;
    }

    protected override void Execute(List<UaEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carUiDisabledRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnCarUiDisabledRemoved(e);
            }
        }
    }
}
