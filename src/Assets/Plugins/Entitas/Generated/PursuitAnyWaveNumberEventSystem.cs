/*
 * Broadcasts WaveNumber changes on pursuit entities to every any-wave-number listener in the
 * pursuit context. Each collected entity's value is sent to all listeners on all listener-group
 * entities, so two changed entities and three listeners make six calls.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class PursuitAnyWaveNumberEventSystem : ReactiveSystem<PursuitEntity> {

    readonly IGroup<PursuitEntity> _listeners;
    readonly List<PursuitEntity> _entityBuffer;
    readonly List<IPursuitAnyWaveNumberListener> _listenerBuffer;

    public PursuitAnyWaveNumberEventSystem(Contexts contexts) : base(contexts.pursuit) {
        _listeners = contexts.pursuit.GetGroup(PursuitMatcher.PursuitAnyWaveNumberListener);
        _entityBuffer = new List<PursuitEntity>();
        _listenerBuffer = new List<IPursuitAnyWaveNumberListener>();
    }

    protected override ICollector<PursuitEntity> GetTrigger(IContext<PursuitEntity> context) {
        return context.CreateCollector(PursuitMatcher.WaveNumber.Added());
    }

    protected override bool Filter(PursuitEntity entity) {
        return entity.hasWaveNumber;
    }

    protected override void Execute(List<PursuitEntity> entities) {
        foreach (var e in entities) {
            var component = e.waveNumber;
            // GetEntities refills the reusable buffer for each changed entity, so listener
            // entities added or destroyed by a callback take effect from the next changed entity
            // onward.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.pursuitAnyWaveNumberListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyWaveNumber(e, component.value);
                }
            }
        }
    }
}
