/// <summary>
/// Forwards a new shell price to the listeners on a shell entity whenever its NewShellPrice
/// component is added or replaced. Each listener receives the entity and the component's price
/// field.
/// </summary>
public sealed class NewShellPriceEventSystem : Entitas.ReactiveSystem<ShellEntity> {
    private readonly System.Collections.Generic.List<INewShellPriceListener> _listenerBuffer;
    public NewShellPriceEventSystem(Contexts contexts) : base(contexts.shell) {
        _listenerBuffer = new System.Collections.Generic.List<INewShellPriceListener>();
    }
    protected override Entitas.ICollector<ShellEntity> GetTrigger(Entitas.IContext<ShellEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<ShellEntity>(context, new Entitas.TriggerOnEvent<ShellEntity>[]{Entitas.TriggerOnEventMatcherExtension.Added<ShellEntity>(ShellMatcher.NewShellPrice)});
    }
    protected override bool Filter(ShellEntity entity) {
        // An entity that lost NewShellPrice again, or never had a listener component, is skipped.
        return entity.hasNewShellPrice && entity.hasNewShellPriceListener;
    }
    protected override void Execute(System.Collections.Generic.List<ShellEntity> entities) {
        foreach (ShellEntity e in entities) {
            NewShellPriceComponent component = e.newShellPrice;
            // Reset the shared buffer so that only this entity's listeners are called.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.newShellPriceListener.value);
            foreach (INewShellPriceListener listener in _listenerBuffer) {
                listener.OnNewShellPrice(e, component.price);
            }
        }
    }
}
