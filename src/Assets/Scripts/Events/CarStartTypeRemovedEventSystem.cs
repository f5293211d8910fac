//------------------------------------------------------------------
//------------------------------------------------------------------
//   This file is auto-generated. Do not manually change this file. 
//------------------------------------------------------------------
//------------------------------------------------------------------

using System.Collections.Generic;
using Entitas;

/// <summary>
/// Tells the removal listeners on a car entity that its CarStartType component was removed, calling
/// each with just the entity. The collector gathers entities at the moment of removal, and Execute
/// runs later over those that pass Filter.
/// </summary>
public sealed class CarStartTypeRemovedEventSystem : ReactiveSystem<CarEntity> {

    readonly List<ICarStartTypeRemovedListener> _listenerBuffer;

    public CarStartTypeRemovedEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarStartTypeRemovedListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.CarStartType.Removed());
    }

    protected override bool Filter(CarEntity entity) {
        // If the component is added back before Execute, for example removed and then set again in
        // the same frame, the entity fails this check and no removal is reported.
        return !entity.hasCarStartType && entity.hasCarStartTypeRemovedListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carStartTypeRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnCarStartTypeRemoved(e);
            }
        }
    }
}
