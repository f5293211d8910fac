/*
 * Calls the listeners on a shell entity when its Redundant flag gets set. The flag carries no
 * data, so only the entity is passed.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class RedundantEventSystem : ReactiveSystem<ShellEntity> {

    readonly List<IRedundantListener> _listenerBuffer;

    public RedundantEventSystem(Contexts contexts) : base(contexts.shell) {
        _listenerBuffer = new List<IRedundantListener>();
    }

    protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
        return context.CreateCollector(ShellMatcher.Redundant.Added());
    }

    protected override bool Filter(ShellEntity entity) {
        // The flag could have been cleared again after collection; such entities are skipped.
        return entity.isRedundant && entity.hasRedundantListener;
    }

    protected override void Execute(List<ShellEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The copy guards the loop against callbacks that edit the listener list.
            _listenerBuffer.AddRange(e.redundantListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnRedundant(e);
            }
        }
    }
}
