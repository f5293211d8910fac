//------------------------------------------------------------------
//------------------------------------------------------------------
//   This file is auto-generated. Do not manually change this file. 
//------------------------------------------------------------------
//------------------------------------------------------------------

using System.Collections.Generic;
using Entitas;

/// <summary>
/// Reports the CarsRemaining value of entities in the pursuit context to their listeners each time
/// the component is added or replaced.
/// </summary>
public sealed class CarsRemainingEventSystem : ReactiveSystem<PursuitEntity> {

    readonly List<ICarsRemainingListener> _listenerBuffer;

    public CarsRemainingEventSystem(Contexts contexts) : base(contexts.pursuit) {
        _listenerBuffer = new List<ICarsRemainingListener>();
    }

    protected override ICollector<PursuitEntity> GetTrigger(IContext<PursuitEntity> context) {
        return context.CreateCollector(PursuitMatcher.CarsRemaining.Added());
    }

    protected override bool Filter(PursuitEntity entity) {
        // Both checks run at Execute time rather than when the change happened. An entity whose
        // component was removed, or that never got a listener component, is collected but filtered
        // out here.
        return entity.hasCarsRemaining && entity.hasCarsRemainingListener;
    }

    protected override void Execute(List<PursuitEntity> entities) {
        // Listeners are invoked in list order, each with the current value.
        foreach (var e in entities) {
            var component = e.carsRemaining;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carsRemainingListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnCarsRemaining(e, component.value);
            }
        }
    }
}
