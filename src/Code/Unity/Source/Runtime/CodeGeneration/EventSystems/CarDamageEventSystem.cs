/// <summary>
/// Calls the listeners stored on a car entity each time a car damage component is added to it,
/// passing the entity and the damage amount. The collector made in GetTrigger gathers these
/// entities from the car context, and Filter screens them before Execute runs.
/// </summary>
public sealed class CarDamageEventSystem : Entitas.ReactiveSystem<CarEntity> {

    readonly System.Collections.Generic.List<ICarDamageListener> _listenerBuffer;

    public CarDamageEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new System.Collections.Generic.List<ICarDamageListener>();
    }

    protected override Entitas.ICollector<CarEntity> GetTrigger(Entitas.IContext<CarEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<CarEntity>((Entitas.IContext<CarEntity>)context, Entitas.TriggerOnEventMatcherExtension.Added<CarEntity>(CarMatcher.CarDamage));
    }

    protected override bool Filter(CarEntity entity) {
        // Checked again when Execute runs, because the component may have been removed since the
        // entity was collected; cars without their own listener component are dropped.
        return entity.hasCarDamage && entity.hasCarDamageListener;
    }

    protected override void Execute(System.Collections.Generic.List<CarEntity> entities) {
        foreach (var e in entities) {
            var component = e.carDamage;
            _listenerBuffer.Clear();
            // The listeners are copied into the reused buffer first, so a callback that changes
            // the entity's listener collection cannot disturb the loop that is running.
            _listenerBuffer.AddRange(e.carDamageListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnCarDamage(e, component.amount);
            }
        }
    }
}
