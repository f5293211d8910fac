/*
 * Reacts to card entities losing CardFeature and passes the bare entity to every listener on
 * AnyCardFeatureRemovedListener entities, since info and handler no longer exist on it.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyCardFeatureRemovedEventSystem : ReactiveSystem<CardEntity> {

    readonly IGroup<CardEntity> _listeners;
    /// <summary>
    /// Refilled by GetEntities for each removed entity instead of allocating a fresh snapshot.
    /// </summary>
    readonly List<CardEntity> _entityBuffer;
    readonly List<IAnyCardFeatureRemovedListener> _listenerBuffer;

    public AnyCardFeatureRemovedEventSystem(Contexts contexts) : base(contexts.card) {
        _listeners = contexts.card.GetGroup(CardMatcher.AnyCardFeatureRemovedListener);
		_entityBuffer = new List<CardEntity>();
		_listenerBuffer = new List<IAnyCardFeatureRemovedListener>();
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
        return context.CreateCollector(CardMatcher.CardFeature.Removed());
    }

    protected override bool Filter(CardEntity entity) {
		// A CardFeature re-added before execute cancels the removal event for that entity.
		return !entity.hasCardFeature;
    }

    protected override void Execute(List<CardEntity> entities) {
        foreach (var e in entities) {
            foreach (var g in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				// The copy lets a callback unsubscribe from g without invalidating this loop.
				_listenerBuffer.AddRange(g.anyCardFeatureRemovedListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyCardFeatureRemoved(e);
				}
            }
        }
    }
}
