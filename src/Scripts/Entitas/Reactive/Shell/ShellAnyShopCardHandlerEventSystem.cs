/*
 * Broadcasts a shop-card handler being added to any shell entity to every listener on entities in
 * the any-shop-card-handler listener group, and passes the entity and the component's handler.
 * Filter keeps only entities that still have the component when the system runs.
 */
using Entitas;

public sealed class ShellAnyShopCardHandlerEventSystem : ReactiveSystem<ShellEntity> {

    readonly IGroup<ShellEntity> _listeners;
    readonly System.Collections.Generic.List<ShellEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IShellAnyShopCardHandlerListener> _listenerBuffer;

    public ShellAnyShopCardHandlerEventSystem(Contexts contexts) : base(contexts.shell) {
        _listeners = contexts.shell.GetGroup(ShellMatcher.ShellAnyShopCardHandlerListener);
        _entityBuffer = new System.Collections.Generic.List<ShellEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IShellAnyShopCardHandlerListener>();
    }

    protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
        return context.CreateCollector(ShellMatcher.ShopCardHandler.Added());
    }

    protected override bool Filter(ShellEntity entity) {
        return entity.hasShopCardHandler;
    }

    protected override void Execute(System.Collections.Generic.List<ShellEntity> entities) {
        foreach (var e in entities) {
            // The component is read once per triggering entity, so each listener entity gets the
            // same handler reference.
            var component = e.shopCardHandler;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                // Clearing before the copy keeps the previous listener entity's listeners out of
                // this pass.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.shellAnyShopCardHandlerListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyShopCardHandler(e, component.handler);
                }
            }
        }
    }
}
