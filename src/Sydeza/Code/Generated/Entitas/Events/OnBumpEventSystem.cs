/// <summary>
/// Calls the bump listeners on a car entity when its OnBump flag is set. OnBump carries no data, so
/// the listeners receive only the entity.
/// </summary>
public sealed class OnBumpEventSystem : Entitas.ReactiveSystem<CarEntity> {
    private readonly System.Collections.Generic.List<IOnBumpListener> _listenerBuffer;
    public OnBumpEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new System.Collections.Generic.List<IOnBumpListener>();
    }
    protected override Entitas.ICollector<CarEntity> GetTrigger(Entitas.IContext<CarEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<CarEntity>(context, new Entitas.TriggerOnEvent<CarEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<CarEntity>(CarMatcher.OnBump)});
    }
    protected override bool Filter(CarEntity entity) {
        // The flag must still be set when Execute runs; if it was cleared in between, no listener
        // is called.
        return entity.isOnBump && entity.hasOnBumpListener;
    }
    protected override void Execute(System.Collections.Generic.List<CarEntity> entities) {
        foreach (CarEntity e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.onBumpListener.value);
            foreach (IOnBumpListener listener in _listenerBuffer) {
                listener.OnOnBump(e);
            }
        }
    }
}
