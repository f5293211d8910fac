/// <summary>
/// Reports each addition of RewardCardResult on a card entity to all any-listeners in the card
/// context. Entities collected on the add event pass through Filter, and then each entity and the
/// component's value go to every listener on every AnyRewardCardResultListener entity. The same
/// value is sent to each listener for a given entity.
/// </summary>
public sealed class AnyRewardCardResultEventSystem : Entitas.ReactiveSystem<CardEntity> {
    readonly Entitas.IGroup<CardEntity> _listeners;
    readonly System.Collections.Generic.List<CardEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAnyRewardCardResultListener> _listenerBuffer;

    public AnyRewardCardResultEventSystem(Contexts contexts) : base(contexts.card) {
        _listeners = contexts.card.GetGroup(CardMatcher.AnyRewardCardResultListener);
        _entityBuffer = new System.Collections.Generic.List<CardEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAnyRewardCardResultListener>();
    }

    protected override Entitas.ICollector<CardEntity> GetTrigger(Entitas.IContext<CardEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(CardMatcher.RewardCardResult));
    }

    protected override bool Filter(CardEntity entity) {
        // An entity collected on addition is skipped if the component was removed again before
        // this system executes.
        return entity.hasRewardCardResult;
    }

    protected override void Execute(System.Collections.Generic.List<CardEntity> entities) {
        foreach (var e in entities) {
            var component = e.rewardCardResult;
            // The listener group is snapshotted into the reusable entity buffer once for each
            // changed card entity.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.anyRewardCardResultListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyRewardCardResult(e, component.value);
                }
            }
        }
    }
}
