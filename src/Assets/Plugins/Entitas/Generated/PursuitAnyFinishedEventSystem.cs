/*
 * Broadcasts the Finished flag on pursuit entities to all any-finished listeners in the pursuit
 * context, whichever entity they sit on. For each collected entity still flagged, it walks every
 * entity in the listener group and calls each of its listeners with the finished entity.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class PursuitAnyFinishedEventSystem : ReactiveSystem<PursuitEntity> {

    readonly IGroup<PursuitEntity> _listeners;
    readonly List<PursuitEntity> _entityBuffer;
    readonly List<IPursuitAnyFinishedListener> _listenerBuffer;

    public PursuitAnyFinishedEventSystem(Contexts contexts) : base(contexts.pursuit) {
        // The context keeps this group up to date, so listener entities created later are included
        // without rebuilding the system.
        _listeners = contexts.pursuit.GetGroup(PursuitMatcher.PursuitAnyFinishedListener);
        _entityBuffer = new List<PursuitEntity>();
        _listenerBuffer = new List<IPursuitAnyFinishedListener>();
    }

    protected override ICollector<PursuitEntity> GetTrigger(IContext<PursuitEntity> context) {
        return context.CreateCollector(PursuitMatcher.Finished.Added());
    }

    protected override bool Filter(PursuitEntity entity) {
        return entity.isFinished;
    }

    protected override void Execute(List<PursuitEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.pursuitAnyFinishedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyFinished(e);
                }
            }
        }
    }
}
