//------------------------------------------------------------------
//------------------------------------------------------------------
//   This file is auto-generated. Do not manually change this file. 
//------------------------------------------------------------------
//------------------------------------------------------------------

using System.Collections.Generic;
using Entitas;

/// <summary>
/// Announces to listeners that the CarUiDisabled flag was set on an entity of the ua context. A
/// flag holds no data, so each listener receives just the entity.
/// </summary>
public sealed class CarUiDisabledEventSystem : ReactiveSystem<UaEntity> {

    readonly List<ICarUiDisabledListener> _listenerBuffer;

    public CarUiDisabledEventSystem(Contexts contexts) : base(contexts.ua) {
        _listenerBuffer = new List<ICarUiDisabledListener>();
    }

    protected override ICollector<UaEntity> GetTrigger(IContext<UaEntity> context) {
        return context.CreateCollector(UaMatcher.CarUiDisabled.Added());
    }

    protected override bool Filter(UaEntity entity) {
        // The is-check reads the flag at Execute time. If the flag was cleared again before then,
        // the entity is dropped and its listeners are not called.
        return entity.isCarUiDisabled && entity.hasCarUiDisabledListener;
    }

    protected override void Execute(List<UaEntity> entities) {
        // The buffer is shared across entities and cleared each time, so one entity's listeners
        // never carry over to the next.
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.carUiDisabledListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnCarUiDisabled(e);
            }
        }
    }
}
