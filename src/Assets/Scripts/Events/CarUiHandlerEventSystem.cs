//------------------------------------------------------------------
//------------------------------------------------------------------
//   This file is auto-generated. Do not manually change this file. 
//------------------------------------------------------------------
//------------------------------------------------------------------

using System.Collections.Generic;
using Entitas;

/// <summary>
/// Hands the handler held by a car entity's UiHandler component to that entity's listeners whenever
/// the component is added or replaced.
/// </summary>
public sealed class CarUiHandlerEventSystem : ReactiveSystem<CarEntity> {

    readonly List<ICarUiHandlerListener> _listenerBuffer;

    /// <summary>
    /// The system binds to the car context, so the collector created in GetTrigger watches only
    /// that context.
    /// </summary>
    public CarUiHandlerEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new List<ICarUiHandlerListener>();
    }

    protected override ICollector<CarEntity> GetTrigger(IContext<CarEntity> context) {
        return context.CreateCollector(CarMatcher.UiHandler.Added());
    }

    protected override bool Filter(CarEntity entity) {
        return entity.hasUiHandler && entity.hasCarUiHandlerListener;
    }

    protected override void Execute(List<CarEntity> entities) {
        // The component is read once per entity before the loop, and each listener receives its
        // handler field along with the entity. An entity with an empty listener list triggers no
        // calls.
        foreach (var e in entities) {
            var component = e.uiHandler;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carUiHandlerListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnUiHandler(e, component.handler);
            }
        }
    }
}
