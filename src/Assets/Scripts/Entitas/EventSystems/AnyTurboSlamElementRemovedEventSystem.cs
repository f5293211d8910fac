/// <summary>
/// Tells the listeners in the AnyTurboSlamElementRemovedListener group about each ability entity
/// that loses the TurboSlamElement flag. Removal events are collected between runs, Filter keeps
/// only entities still without the flag, and Execute passes each one to every listener of every
/// listener entity, with no value since the flag carries none.
/// </summary>
public sealed class AnyTurboSlamElementRemovedEventSystem : Entitas.ReactiveSystem<AbilityEntity> {

    readonly Entitas.IGroup<AbilityEntity> _listeners;
    readonly System.Collections.Generic.List<AbilityEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyTurboSlamElementRemovedListener> _listenerBuffer;

    public AnyTurboSlamElementRemovedEventSystem(Contexts contexts) : base(contexts.ability) {
        _listeners = contexts.ability.GetGroup(AbilityMatcher.AnyTurboSlamElementRemovedListener);
        _entityBuffer = new System.Collections.Generic.List<AbilityEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyTurboSlamElementRemovedListener>();
    }

    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector<AbilityEntity>(context, Entitas.TriggerOnEventMatcherExtension.Removed<AbilityEntity>(AbilityMatcher.TurboSlamElement));
    }

    protected override bool Filter(AbilityEntity entity) {
        return !entity.isTurboSlamElement;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Listeners are copied out first so a callback that changes this listener list
                // doesn't alter the collection being enumerated.
                _listenerBuffer.AddRange(listenerEntity.anyTurboSlamElementRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyTurboSlamElementRemoved(e);
                }
            }
        }
    }
}
