//------------------------------------------------------------------
//------------------------------------------------------------------
//   This file is auto-generated. Do not manually change this file. 
//------------------------------------------------------------------
//------------------------------------------------------------------

using System.Collections.Generic;
using Entitas;

/// <summary>
/// Notifies a ui entity's removal listeners that its DelayTime component was removed, giving each
/// listener only the entity.
/// </summary>
public sealed class DelayTimeRemovedEventSystem : ReactiveSystem<UiEntity> {

    readonly List<IDelayTimeRemovedListener> _listenerBuffer;

    public DelayTimeRemovedEventSystem(Contexts contexts) : base(contexts.ui) {
        _listenerBuffer = new List<IDelayTimeRemovedListener>();
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
        return context.CreateCollector(UiMatcher.DelayTime.Removed());
    }

    protected override bool Filter(UiEntity entity) {
        // Skips entities where DelayTime is present again by the time the system runs, as well as
        // entities without a removal-listener component.
        return !entity.hasDelayTime && entity.hasDelayTimeRemovedListener;
    }

    protected override void Execute(List<UiEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The copy isolates this loop from changes a listener makes to the entity's
            // removal-listener list while it is being called.
            _listenerBuffer.AddRange(e.delayTimeRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnDelayTimeRemoved(e);
            }
        }
    }
}
