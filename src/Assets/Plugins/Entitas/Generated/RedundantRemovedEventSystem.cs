/*
 * Informs a shell entity's listeners that its Redundant flag was cleared, reacting to removal of
 * the flag in the shell context.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class RedundantRemovedEventSystem : ReactiveSystem<ShellEntity> {

    readonly List<IRedundantRemovedListener> _listenerBuffer;

    public RedundantRemovedEventSystem(Contexts contexts) : base(contexts.shell) {
        _listenerBuffer = new List<IRedundantRemovedListener>();
    }

    protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
        return context.CreateCollector(ShellMatcher.Redundant.Removed());
    }

    protected override bool Filter(ShellEntity entity) {
        // An entity flagged again before this system ran is treated as still redundant and gets no
        // call.
        return !entity.isRedundant && entity.hasRedundantRemovedListener;
    }

    protected override void Execute(List<ShellEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // A snapshot of the listeners is taken for each entity.
            _listenerBuffer.AddRange(e.redundantRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnRedundantRemoved(e);
            }
        }
    }
}
