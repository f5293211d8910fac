/// <summary>
/// Broadcasts each pursuit entity that gains the Wave flag to every listener held by entities in
/// the AnyWaveListener group. The flag has no value, so listeners get only the entity; Filter
/// rechecks the flag because it may have been cleared between collection and the run.
/// </summary>
public sealed class AnyWaveEventSystem : Entitas.ReactiveSystem<PursuitEntity> {

    readonly Entitas.IGroup<PursuitEntity> _listeners;
    readonly System.Collections.Generic.List<PursuitEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyWaveListener> _listenerBuffer;

    public AnyWaveEventSystem(Contexts contexts) : base(contexts.pursuit) {
        _listeners = contexts.pursuit.GetGroup(PursuitMatcher.AnyWaveListener);
        _entityBuffer = new System.Collections.Generic.List<PursuitEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyWaveListener>();
    }

    protected override Entitas.ICollector<PursuitEntity> GetTrigger(Entitas.IContext<PursuitEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<PursuitEntity>(context, Entitas.TriggerOnEventMatcherExtension.Added<PursuitEntity>(PursuitMatcher.Wave));
    }

    protected override bool Filter(PursuitEntity entity) {
        return entity.isWave;
    }

    protected override void Execute(System.Collections.Generic.List<PursuitEntity> entities) {
        foreach (var e in entities) {
            // Every changed entity walks the whole listener group, so the number of calls grows
            // with both the batch size and the listener count.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyWaveListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyWave(e);
                }
            }
        }
    }
}
