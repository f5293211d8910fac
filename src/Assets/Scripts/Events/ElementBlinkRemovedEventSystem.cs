//------------------------------------------------------------------
//------------------------------------------------------------------
//   This file is auto-generated. Do not manually change this file. 
//------------------------------------------------------------------
//------------------------------------------------------------------

using System.Collections.Generic;
using Entitas;

/// <summary>
/// Reports the removal of ElementBlink from ability entities to their removal listeners, with the
/// entity as the only argument.
/// </summary>
public sealed class ElementBlinkRemovedEventSystem : ReactiveSystem<AbilityEntity> {

    readonly List<IElementBlinkRemovedListener> _listenerBuffer;

    public ElementBlinkRemovedEventSystem(Contexts contexts) : base(contexts.ability) {
        _listenerBuffer = new List<IElementBlinkRemovedListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        // The collector gathers entities on removal and Execute runs later, so Filter must confirm
        // that the component is still absent.
        return context.CreateCollector(AbilityMatcher.ElementBlink.Removed());
    }

    protected override bool Filter(AbilityEntity entity) {
        return !entity.hasElementBlink && entity.hasElementBlinkRemovedListener;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            // One buffer serves all entities. It is cleared first so that one entity's listeners
            // are never called for another.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.elementBlinkRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnElementBlinkRemoved(e);
            }
        }
    }
}
