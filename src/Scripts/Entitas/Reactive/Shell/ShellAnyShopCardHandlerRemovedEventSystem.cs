/*
 * Broadcasts the removal of a shop-card handler from any shell entity to every listener on
 * entities in the any-shop-card-handler-removed listener group, and passes only the entity. Filter
 * drops entities that regained the component before the system ran, so a removal followed by a
 * re-add before execution gives no call.
 */
using Entitas;

public sealed class ShellAnyShopCardHandlerRemovedEventSystem : ReactiveSystem<ShellEntity> {

    readonly IGroup<ShellEntity> _listeners;
    readonly System.Collections.Generic.List<ShellEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IShellAnyShopCardHandlerRemovedListener> _listenerBuffer;

    public ShellAnyShopCardHandlerRemovedEventSystem(Contexts contexts) : base(contexts.shell) {
        _listeners = contexts.shell.GetGroup(ShellMatcher.ShellAnyShopCardHandlerRemovedListener);
        _entityBuffer = new System.Collections.Generic.List<ShellEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IShellAnyShopCardHandlerRemovedListener>();
    }

    protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
        return context.CreateCollector(ShellMatcher.ShopCardHandler.Removed());
    }

    protected override bool Filter(ShellEntity entity) {
        return !entity.hasShopCardHandler;
    }

    protected override void Execute(System.Collections.Generic.List<ShellEntity> entities) {
        foreach (var e in entities) {
            // Every removed entity is paired with every listener entity. For example, one removed
            // entity and three listener entities with two listeners each give six calls.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer))
            {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.shellAnyShopCardHandlerRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyShopCardHandlerRemoved(e);
                }
            }
        }
    }
}
