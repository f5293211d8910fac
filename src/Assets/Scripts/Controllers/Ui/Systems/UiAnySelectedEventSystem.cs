/// <summary>
/// Whenever any UI entity gains the Selected flag, this system notifies every entity that holds a
/// selected listener component. An entity collected on the flag being set is passed on only if it
/// is still selected when the system runs, so a flag set and cleared between runs produces no call.
/// The outer loop is over the selected entities and the inner loop is over the listener group. Both
/// reuse the same two buffers on every pass. Each listener list is copied before the calls, so a
/// callback that edits registrations does not break iteration.
/// </summary>
public sealed class UiAnySelectedEventSystem : Entitas.ReactiveSystem<UiEntity> {
    private readonly Entitas.IGroup<UiEntity> _listeners;
    private readonly System.Collections.Generic.List<UiEntity> _entityBuffer;
    private readonly System.Collections.Generic.List<IUiAnySelectedListener> _listenerBuffer;

    public UiAnySelectedEventSystem(Contexts contexts) : base(contexts.ui) {
        _listeners = contexts.ui.GetGroup(UiMatcher.UiAnySelectedListener);
        _entityBuffer = new System.Collections.Generic.List<UiEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IUiAnySelectedListener>();
    }

    protected override Entitas.ICollector<UiEntity> GetTrigger(Entitas.IContext<UiEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(UiMatcher.Selected));
    }

    protected override bool Filter(UiEntity entity) {
        return entity.isSelected;
    }

    protected override void Execute(System.Collections.Generic.List<UiEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.uiAnySelectedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnySelected(e);
                }
            }
        }
    }
}
