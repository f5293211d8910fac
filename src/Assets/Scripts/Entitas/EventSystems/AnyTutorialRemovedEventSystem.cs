/// <summary>
/// Notifies the listeners in the AnyTutorialRemovedListener group when a game entity loses its
/// Tutorial component. Only the entity is passed, because the component is already gone by the time
/// Execute runs.
/// </summary>
public sealed class AnyTutorialRemovedEventSystem : Entitas.ReactiveSystem<GameEntity> {

    readonly Entitas.IGroup<GameEntity> _listeners;
    readonly System.Collections.Generic.List<GameEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyTutorialRemovedListener> _listenerBuffer;

    public AnyTutorialRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.AnyTutorialRemovedListener);
        _entityBuffer = new System.Collections.Generic.List<GameEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyTutorialRemovedListener>();
    }

    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<GameEntity>(context, Entitas.TriggerOnEventMatcherExtension.Removed<GameEntity>(GameMatcher.Tutorial));
    }

    protected override bool Filter(GameEntity entity) {
        // An entity that received a new Tutorial after the removal was collected is skipped, so
        // listeners never hear of a removal the entity has already undone.
        return !entity.hasTutorial;
    }

    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (var e in entities) {
            // The group is re-read into the shared buffer for each removed entity.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyTutorialRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyTutorialRemoved(e);
                }
            }
        }
    }
}
