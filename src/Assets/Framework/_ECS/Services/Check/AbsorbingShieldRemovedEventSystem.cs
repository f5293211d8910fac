/// <summary>
/// Notifies a car entity's listeners that its AbsorbingShield flag has been cleared. The collector
/// records flag removals in the car context. Filter drops any entity whose flag was set again
/// before execution, or that has no removal-listener component. Listeners get only the entity. They
/// are invoked from a reused buffer copy of the list, so a listener may unsubscribe mid-loop
/// without affecting the others.
/// </summary>
public sealed class AbsorbingShieldRemovedEventSystem : Entitas.ReactiveSystem<CarEntity> {
    private readonly System.Collections.Generic.List<IAbsorbingShieldRemovedListener> _listenerBuffer;
    public AbsorbingShieldRemovedEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new System.Collections.Generic.List<IAbsorbingShieldRemovedListener>();
    }
    protected override Entitas.ICollector<CarEntity> GetTrigger(Entitas.IContext<CarEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<CarEntity>(context, new Entitas.TriggerOnEvent<CarEntity>[]{Entitas.TriggerOnEventMatcherExtension.Removed<CarEntity>(CarMatcher.AbsorbingShield)});
    }
    protected override bool Filter(CarEntity entity) {
        return !entity.isAbsorbingShield && entity.hasAbsorbingShieldRemovedListener;
    }
    protected override void Execute(System.Collections.Generic.List<CarEntity> entities) {
        foreach (CarEntity entity in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(entity.absorbingShieldRemovedListener.value);
            foreach (IAbsorbingShieldRemovedListener listener in _listenerBuffer) {
                listener.OnAbsorbingShieldRemoved(entity);
            }
        }
    }
}
