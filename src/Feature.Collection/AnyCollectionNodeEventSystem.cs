/*
 * For each ui entity that gains CollectionNode, calls every listener registered on
 * AnyCollectionNodeListener entities with the entity and the node's type.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyCollectionNodeEventSystem : ReactiveSystem<UiEntity> {
    readonly IGroup<UiEntity> _listeners;
    readonly List<UiEntity> _entityBuffer;
    readonly List<IAnyCollectionNodeListener> _listenerBuffer;

    public AnyCollectionNodeEventSystem(Contexts contexts) : base(contexts.ui) {
        _listeners = contexts.ui.GetGroup(UiMatcher.AnyCollectionNodeListener);
        _entityBuffer = new List<UiEntity>();
        _listenerBuffer = new List<IAnyCollectionNodeListener>();
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
        return context.CreateCollector(UiMatcher.CollectionNode.Added());
    }

    protected override bool Filter(UiEntity entity) {
        // Excludes entities that lost CollectionNode between collection and Execute, since the
        // type is read from that component below.
        return entity.hasCollectionNode;
    }

    protected override void Execute(List<UiEntity> entities) {
        foreach (var e in entities) {
            var c = e.collectionNode;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyCollectionNodeListener.value);
                foreach (var listener in _listenerBuffer) {
                    // For example, 2 new nodes with 3 registered listeners in total produce 6
                    // calls, with each node's calls made together.
                    listener.OnAnyCollectionNode(e, c.type);
                }
            }
        }
    }
}
