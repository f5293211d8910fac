/// <summary>
/// Informs a car entity's removal listeners that its AbsorbingTurbo component has been removed;
/// only the entity is passed, because the component's data is gone. Removals are collected from the
/// car context. Filter keeps entities that still lack AbsorbingTurbo at run time and carry a
/// removal-listener component. Listeners are called from a copy in the shared buffer, so changing
/// the subscription inside a callback is safe.
/// </summary>
public sealed class AbsorbingTurboRemovedEventSystem : Entitas.ReactiveSystem<CarEntity> {
    private readonly System.Collections.Generic.List<IAbsorbingTurboRemovedListener> _listenerBuffer;
    public AbsorbingTurboRemovedEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new System.Collections.Generic.List<IAbsorbingTurboRemovedListener>();
    }
    protected override Entitas.ICollector<CarEntity> GetTrigger(Entitas.IContext<CarEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<CarEntity>(context, new Entitas.TriggerOnEvent<CarEntity>[]{Entitas.TriggerOnEventMatcherExtension.Removed<CarEntity>(CarMatcher.AbsorbingTurbo)});
    }
    protected override bool Filter(CarEntity entity) {
        return !entity.hasAbsorbingTurbo && entity.hasAbsorbingTurboRemovedListener;
    }
    protected override void Execute(System.Collections.Generic.List<CarEntity> entities) {
        foreach (CarEntity entity in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(entity.absorbingTurboRemovedListener.value);
            foreach (IAbsorbingTurboRemovedListener listener in _listenerBuffer) {
                listener.OnAbsorbingTurboRemoved(entity);
            }
        }
    }
}
