/// <summary>
/// Tells the listeners stored on a bot entity when that entity loses its Handler component. Filter
/// requires the Handler to still be absent and the entity to hold a BotHandlerRemovedListener, so a
/// handler restored before the run produces no call; only the entity is passed since the component
/// is gone.
/// </summary>
public sealed class BotHandlerRemovedEventSystem : Entitas.ReactiveSystem<BotEntity> {

    readonly System.Collections.Generic.List<IBotHandlerRemovedListener> _listenerBuffer;

    public BotHandlerRemovedEventSystem(Contexts contexts) : base(contexts.bot) {
        _listenerBuffer = new System.Collections.Generic.List<IBotHandlerRemovedListener>();
    }

    protected override Entitas.ICollector<BotEntity> GetTrigger(Entitas.IContext<BotEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<BotEntity>(context, Entitas.TriggerOnEventMatcherExtension.Removed<BotEntity>(BotMatcher.Handler));
    }

    protected override bool Filter(BotEntity entity) {
        return !entity.hasHandler && entity.hasBotHandlerRemovedListener;
    }

    protected override void Execute(System.Collections.Generic.List<BotEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.botHandlerRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnHandlerRemoved(e);
            }
        }
    }
}
