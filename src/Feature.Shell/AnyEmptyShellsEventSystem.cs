/*
 * Notifies listeners held on AnyEmptyShellsListener entities whenever a shell entity receives the
 * EmptyShells flag. Only that entity is passed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyEmptyShellsEventSystem : ReactiveSystem<ShellEntity> {
    readonly IGroup<ShellEntity> _listeners;
    readonly List<ShellEntity> _entityBuffer;
    readonly List<IAnyEmptyShellsListener> _listenerBuffer;

    public AnyEmptyShellsEventSystem(Contexts contexts) : base(contexts.shell) {
        _listeners = contexts.shell.GetGroup(ShellMatcher.AnyEmptyShellsListener);
        _entityBuffer = new List<ShellEntity>();
        _listenerBuffer = new List<IAnyEmptyShellsListener>();
    }

    protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
        // The matching notice for removal of the flag comes from AnyEmptyShellsRemovedEventSystem,
        // which triggers on EmptyShells.Removed().
        return context.CreateCollector(ShellMatcher.EmptyShells.Added());
    }

    protected override bool Filter(ShellEntity entity) {
        return entity.isEmptyShells;
    }

    protected override void Execute(List<ShellEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copying keeps the loop stable if OnAnyEmptyShells adds or removes listeners in
                // this same list.
                _listenerBuffer.AddRange(listenerEntity.anyEmptyShellsListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyEmptyShells(e);
                }
            }
        }
    }
}
