//------------------------------------------------------------------
//------------------------------------------------------------------
//   This file is auto-generated. Do not manually change this file. 
//------------------------------------------------------------------
//------------------------------------------------------------------

using System.Collections.Generic;
using Entitas;

/// <summary>
/// Passes the time field of an ability entity's ElementBlink component to its listeners whenever
/// that component is added or replaced.
/// </summary>
public sealed class ElementBlinkEventSystem : ReactiveSystem<AbilityEntity> {

    readonly List<IElementBlinkListener> _listenerBuffer;

    public ElementBlinkEventSystem(Contexts contexts) : base(contexts.ability) {
        _listenerBuffer = new List<IElementBlinkListener>();
    }

    protected override ICollector<AbilityEntity> GetTrigger(IContext<AbilityEntity> context) {
        return context.CreateCollector(AbilityMatcher.ElementBlink.Added());
    }

    protected override bool Filter(AbilityEntity entity) {
        // An entity can be collected and still fail here, for instance when ElementBlink is added
        // and then removed again before Execute. That entity then receives no call.
        return entity.hasElementBlink && entity.hasElementBlinkListener;
    }

    protected override void Execute(List<AbilityEntity> entities) {
        foreach (var e in entities) {
            // The component captured once per entity supplies the time value to every listener of
            // that entity.
            var component = e.elementBlink;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.elementBlinkListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnElementBlink(e, component.time);
            }
        }
    }
}
