/// <summary>
/// Whenever any UI entity loses its Card component, this system tells every entity that holds a
/// card-removed listener component. The collector gathers entities whose Card was removed since the
/// last run, and Filter then drops any that have a Card again. For each gathered entity, Execute
/// walks the whole listener group. It copies each listener list into a reused buffer before calling
/// OnAnyCardRemoved, so a callback that changes registrations cannot disturb the loop. For example,
/// two removed cards and three listener entities holding one listener each give six calls.
/// </summary>
public sealed class UiAnyCardRemovedEventSystem : Entitas.ReactiveSystem<UiEntity> {
    private readonly Entitas.IGroup<UiEntity> _listeners;
    private readonly System.Collections.Generic.List<UiEntity> _entityBuffer;
    private readonly System.Collections.Generic.List<IUiAnyCardRemovedListener> _listenerBuffer;

    public UiAnyCardRemovedEventSystem(Contexts contexts) : base(contexts.ui) {
        _listeners = contexts.ui.GetGroup(UiMatcher.UiAnyCardRemovedListener);
        _entityBuffer = new System.Collections.Generic.List<UiEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IUiAnyCardRemovedListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Removed(UiMatcher.Card));
    }

    protected override bool Filter(UiEntity entity) {
        return !entity.hasCard;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.uiAnyCardRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyCardRemoved(e);
                }
            }
        }
    }
}
