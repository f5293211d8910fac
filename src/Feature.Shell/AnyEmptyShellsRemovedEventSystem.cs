/*
 * Notifies listeners on AnyEmptyShellsRemovedListener entities of each shell entity that has had
 * the EmptyShells flag taken away.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyEmptyShellsRemovedEventSystem : ReactiveSystem<ShellEntity> {
    readonly IGroup<ShellEntity> _listeners;
    readonly List<ShellEntity> _entityBuffer;
    readonly List<IAnyEmptyShellsRemovedListener> _listenerBuffer;

    public AnyEmptyShellsRemovedEventSystem(Contexts contexts) : base(contexts.shell) {
        _listeners = contexts.shell.GetGroup(ShellMatcher.AnyEmptyShellsRemovedListener);
        _entityBuffer = new List<ShellEntity>();
        _listenerBuffer = new List<IAnyEmptyShellsRemovedListener>();
    }

    protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
        return context.CreateCollector(ShellMatcher.EmptyShells.Removed());
    }

    protected override bool Filter(ShellEntity entity) {
        // If EmptyShells was set again before Execute, the entity is skipped, so listeners are not
        // told of a removal that no longer holds.
        return !entity.isEmptyShells;
    }

    protected override void Execute(List<ShellEntity> entities) {
        foreach (var e in entities) {
            // The outer loop is over shell entities and this one is over listener entities. Each
            // pair of shell entity and listener entity is therefore visited once per run.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyEmptyShellsRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyEmptyShellsRemoved(e);
                }
            }
        }
    }
}
