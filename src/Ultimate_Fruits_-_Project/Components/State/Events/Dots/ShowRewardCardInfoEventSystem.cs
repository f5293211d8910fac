/*
 * When a card entity gets the ShowRewardCardInfo flag, each listener stored on that same card is
 * called with the card itself; no other data is passed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ShowRewardCardInfoEventSystem : ReactiveSystem<CardEntity> {

    readonly List<IShowRewardCardInfoListener> _listenerBuffer;

    public ShowRewardCardInfoEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new List<IShowRewardCardInfoListener>();
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
        return context.CreateCollector(CardMatcher.ShowRewardCardInfo.Added());
    }

    /// <summary>
    /// A card whose flag or listener component was removed after collection gets no call.
    /// </summary>
    protected override bool Filter(CardEntity entity) {
        return entity.isShowRewardCardInfo && entity.hasShowRewardCardInfoListener;
    }

    protected override void Execute(List<CardEntity> entities) {
        foreach (var e in entities) {
            // The buffer is shared by all cards, so clearing it first keeps the previous card's
            // listeners from being called again.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.showRewardCardInfoListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnShowRewardCardInfo(e);
            }
        }
    }
}
