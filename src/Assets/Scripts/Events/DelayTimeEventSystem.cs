//------------------------------------------------------------------
//------------------------------------------------------------------
//   This file is auto-generated. Do not manually change this file. 
//------------------------------------------------------------------
//------------------------------------------------------------------

using System.Collections.Generic;
using Entitas;

/// <summary>
/// Sends each added or replaced DelayTime value on a ui entity to that entity's listeners, with one
/// call per listener carrying the entity and the value.
/// </summary>
public sealed class DelayTimeEventSystem : ReactiveSystem<UiEntity> {

    readonly List<IDelayTimeListener> _listenerBuffer;

    public DelayTimeEventSystem(Contexts contexts) : base(contexts.ui) {
        _listenerBuffer = new List<IDelayTimeListener>();
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
        return context.CreateCollector(UiMatcher.DelayTime.Added());
    }

    protected override bool Filter(UiEntity entity) {
        return entity.hasDelayTime && entity.hasDelayTimeListener;
    }

    protected override void Execute(List<UiEntity> entities) {
        // If DelayTime is replaced several times before Execute, the entity is collected once. Its
        // listeners then receive only the value current at this point, not each intermediate one.
        foreach (var e in entities) {
            var component = e.delayTime;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.delayTimeListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnDelayTime(e, component.value);
            }
        }
    }
}
