using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Reports each ui entity that gets the get reward card flag to every listener on
/// any-get-reward-card listener entities, passing only the entity. Flagged entities are checked
/// again; when no listener entities exist, nothing happens.
/// </summary>
public sealed class AnyGetRewardCardEventSystem : ReactiveSystem<UiEntity> {

    readonly IGroup<UiEntity> _listeners;
    /// <summary>
    /// Reused buffer for the listener entities, filled afresh for each flagged entity.
    /// </summary>
    readonly List<UiEntity> _entityBuffer;
    readonly List<IAnyGetRewardCardListener> _listenerBuffer;

    public AnyGetRewardCardEventSystem(Contexts contexts) : base(contexts.ui) {
        _listeners = contexts.ui.GetGroup(UiMatcher.AnyGetRewardCardListener);
        _entityBuffer = new List<UiEntity>();
        _listenerBuffer = new List<IAnyGetRewardCardListener>();
    }

    protected override ICollector<UiEntity> GetTrigger(IContext<UiEntity> context) {
        return context.CreateCollector(UiMatcher.GetRewardCard.Added());
    }

    protected override bool Filter(UiEntity entity) {
        // The flag can be cleared before this run; those entities get no call.
        return entity.isGetRewardCard;
    }

    protected override void Execute(List<UiEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // A snapshot, so a listener that unsubscribes in its callback does not disturb
                // this loop.
                _listenerBuffer.AddRange(listenerEntity.anyGetRewardCardListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyGetRewardCard(e);
                }
            }
        }
    }
}
