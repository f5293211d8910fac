/// <summary>
/// Calls the listeners stored on a bot entity when that entity gets a TimeScale component, passing
/// its value. Filter keeps only entities that still have TimeScale and also hold their own
/// BotTimeScaleListener, and each entity's listeners are copied into the shared buffer before being
/// called.
/// </summary>
public sealed class BotTimeScaleEventSystem : Entitas.ReactiveSystem<BotEntity> {

    readonly System.Collections.Generic.List<IBotTimeScaleListener> _listenerBuffer;

    public BotTimeScaleEventSystem(Contexts contexts) : base(contexts.bot) {
        _listenerBuffer = new System.Collections.Generic.List<IBotTimeScaleListener>();
    }

    protected override Entitas.ICollector<BotEntity> GetTrigger(Entitas.IContext<BotEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<BotEntity>(context, Entitas.TriggerOnEventMatcherExtension.Added<BotEntity>(BotMatcher.TimeScale));
    }

    protected override bool Filter(BotEntity entity) {
        return entity.hasTimeScale && entity.hasBotTimeScaleListener;
    }

    protected override void Execute(System.Collections.Generic.List<BotEntity> entities) {
        foreach (var e in entities) {
            // Read once so every listener of this entity gets the same value.
            var component = e.timeScale;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.botTimeScaleListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeScale(e, component.value);
            }
        }
    }
}
