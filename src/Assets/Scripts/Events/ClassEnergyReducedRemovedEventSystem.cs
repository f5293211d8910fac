//------------------------------------------------------------------
//------------------------------------------------------------------
//   This file is auto-generated. Do not manually change this file. 
//------------------------------------------------------------------
//------------------------------------------------------------------

using System.Collections.Generic;
using Entitas;

/// <summary>
/// Informs the removal listeners on card entities that the ClassEnergyReduced flag has been
/// cleared. The change is collected when it happens and passed on when Execute runs.
/// </summary>
public sealed class ClassEnergyReducedRemovedEventSystem : ReactiveSystem<CardEntity> {

    readonly List<IClassEnergyReducedRemovedListener> _listenerBuffer;

    public ClassEnergyReducedRemovedEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new List<IClassEnergyReducedRemovedListener>();
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
        return context.CreateCollector(CardMatcher.ClassEnergyReduced.Removed());
    }

    protected override bool Filter(CardEntity entity) {
        // The negated flag check confirms the flag is still cleared at that point, so a flag that
        // was cleared and then set again in between produces no callback.
        return !entity.isClassEnergyReduced && entity.hasClassEnergyReducedRemovedListener;
    }

    protected override void Execute(List<CardEntity> entities) {
        foreach (var e in entities) {
            // Buffering the listeners first keeps this loop unaffected when a callback changes the
            // listener list.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.classEnergyReducedRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnClassEnergyReducedRemoved(e);
            }
        }
    }
}
