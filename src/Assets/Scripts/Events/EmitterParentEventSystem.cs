//------------------------------------------------------------------
//------------------------------------------------------------------
//   This file is auto-generated. Do not manually change this file. 
//------------------------------------------------------------------
//------------------------------------------------------------------

using System.Collections.Generic;
using Entitas;

/// <summary>
/// Tells the listeners on an emitter entity about its Parent component whenever that component is
/// added or replaced. Each call passes both the parent value and the worldPositionStays setting
/// from that component.
/// </summary>
public sealed class EmitterParentEventSystem : ReactiveSystem<EmitterEntity> {

    readonly List<IEmitterParentListener> _listenerBuffer;

    public EmitterParentEventSystem(Contexts contexts) : base(contexts.emitter) {
        _listenerBuffer = new List<IEmitterParentListener>();
    }

    protected override ICollector<EmitterEntity> GetTrigger(IContext<EmitterEntity> context) {
        return context.CreateCollector(EmitterMatcher.Parent.Added());
    }

    protected override bool Filter(EmitterEntity entity) {
        // Both the component and a listener component must exist when the system runs; otherwise
        // the collected entity is passed over.
        return entity.hasParent && entity.hasEmitterParentListener;
    }

    protected override void Execute(List<EmitterEntity> entities) {
        foreach (var e in entities) {
            var component = e.parent;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.emitterParentListener.value);
            foreach (var listener in _listenerBuffer) {
                // Both fields come from the same component read, so each listener gets a matching
                // pair.
                listener.OnParent(e, component.value, component.worldPositionStays);
            }
        }
    }
}
