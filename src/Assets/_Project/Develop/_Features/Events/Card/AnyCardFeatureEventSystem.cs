/*
 * Reacts to card entities gaining CardFeature and hands each entity, with the component's info and
 * handler, to all listeners held by AnyCardFeatureListener entities. Two cards gaining the feature
 * with three listener entities give six listener-list dispatches.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyCardFeatureEventSystem : ReactiveSystem<CardEntity> {

    readonly IGroup<CardEntity> _listeners;
    readonly List<CardEntity> _entityBuffer;
    readonly List<IAnyCardFeatureListener> _listenerBuffer;

    public AnyCardFeatureEventSystem(Contexts contexts) : base(contexts.card) {
        _listeners = contexts.card.GetGroup(CardMatcher.AnyCardFeatureListener);
		_entityBuffer = new List<CardEntity>();
		_listenerBuffer = new List<IAnyCardFeatureListener>();
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
        return context.CreateCollector(CardMatcher.CardFeature.Added());
    }

    protected override bool Filter(CardEntity entity) {
		// A CardFeature removed after collection drops the entity here.
		return entity.hasCardFeature;
    }

    protected override void Execute(List<CardEntity> entities) {
        foreach (var e in entities) {
            // Both info and handler come from this one read, taken before any listener runs.
            var component = e.cardFeature;
            foreach (var g in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				_listenerBuffer.AddRange(g.anyCardFeatureListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyCardFeature(e, component.info, component.handler);
				}
            }
        }
    }
}
