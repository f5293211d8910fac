//------------------------------------------------------------------
//------------------------------------------------------------------
//   This file is auto-generated. Do not manually change this file. 
//------------------------------------------------------------------
//------------------------------------------------------------------

using System.Collections.Generic;
using Entitas;

/// <summary>
/// Notifies the listeners on a card entity when its ClassEnergyReduced flag becomes set. A flag
/// carries no value, so each listener is called with just the entity.
/// </summary>
public sealed class ClassEnergyReducedEventSystem : ReactiveSystem<CardEntity> {

    readonly List<IClassEnergyReducedListener> _listenerBuffer;

    public ClassEnergyReducedEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new List<IClassEnergyReducedListener>();
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
        return context.CreateCollector(CardMatcher.ClassEnergyReduced.Added());
    }

    protected override bool Filter(CardEntity entity) {
        // The flag must still be set when the system runs. If it is set and then cleared before
        // Execute, the entity is dropped without any callback.
        return entity.isClassEnergyReduced && entity.hasClassEnergyReducedListener;
    }

    protected override void Execute(List<CardEntity> entities) {
        // When several card entities are collected, each is handled in turn, and its own listeners
        // are all called before moving to the next.
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.classEnergyReducedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnClassEnergyReduced(e);
            }
        }
    }
}
