/// <summary>
/// Notifies a mission entity's own quantity listeners whenever its Quantity component is added or
/// replaced, handing each listener both the current value and the maximum value. Entities gathered
/// by the trigger are re-checked in Filter, and Execute then walks them one by one.
/// </summary>
public sealed class MissionQuantityEventSystem : Entitas.ReactiveSystem<MissionEntity> {
    private readonly System.Collections.Generic.List<IMissionQuantityListener> _listenerBuffer;
    public MissionQuantityEventSystem(Contexts contexts) : base(contexts.mission) {
        _listenerBuffer = new System.Collections.Generic.List<IMissionQuantityListener>();
    }
    protected override Entitas.ICollector<MissionEntity> GetTrigger(Entitas.IContext<MissionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<MissionEntity>(context, new Entitas.TriggerOnEvent<MissionEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<MissionEntity>(MissionMatcher.Quantity)});
    }
    protected override bool Filter(MissionEntity entity) {
        return entity.hasQuantity && entity.hasMissionQuantityListener;
    }
    protected override void Execute(System.Collections.Generic.List<MissionEntity> entities) {
        foreach (MissionEntity e in entities) {
            QuantityComponent component = e.quantity;
            // The listener list is copied into the reusable buffer first, so a listener that
            // subscribes or unsubscribes during its callback does not change the loop in progress.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.missionQuantityListener.value);
            foreach (IMissionQuantityListener listener in _listenerBuffer) {
                listener.OnQuantity(e, component.value, component.maxValue);
            }
        }
    }
}
