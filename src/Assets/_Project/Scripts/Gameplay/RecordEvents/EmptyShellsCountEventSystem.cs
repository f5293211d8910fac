/*
 * Pushes a change to the empty-shells count on a shell entity to that entity's own listeners,
 * passing the entity and the component's count field.
 */
using System.Collections.Generic;
using Entitas;

public sealed class EmptyShellsCountEventSystem : ReactiveSystem<ShellEntity> {
    readonly List<IEmptyShellsCountListener> _listenerBuffer;

    public EmptyShellsCountEventSystem(Contexts contexts) : base(contexts.shell) {
        _listenerBuffer = new List<IEmptyShellsCountListener>();
    }

    protected override ICollector<ShellEntity> GetTrigger(IContext<ShellEntity> context) {
        return context.CreateCollector(ShellMatcher.EmptyShellsCount.Added());
    }

    protected override bool Filter(ShellEntity entity) {
        return entity.hasEmptyShellsCount && entity.hasEmptyShellsCountListener;
    }

    protected override void Execute(List<ShellEntity> entities) {
        foreach (var e in entities) {
            // The component is read once per entity, and every listener for that entity then reads
            // its count field from this same reference.
            var component = e.emptyShellsCount;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.emptyShellsCountListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnEmptyShellsCount(e, component.count);
            }
        }
    }
}
