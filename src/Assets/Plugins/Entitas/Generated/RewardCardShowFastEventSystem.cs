/*
 * Calls the listeners attached to a card entity when its RewardCardShowFast flag is set, handing
 * only the entity to each listener.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class RewardCardShowFastEventSystem : ReactiveSystem<CardEntity> {

    readonly List<IRewardCardShowFastListener> _listenerBuffer;

    public RewardCardShowFastEventSystem(Contexts contexts) : base(contexts.card) {
        _listenerBuffer = new List<IRewardCardShowFastListener>();
    }

    protected override ICollector<CardEntity> GetTrigger(IContext<CardEntity> context) {
        return context.CreateCollector(CardMatcher.RewardCardShowFast.Added());
    }

    protected override bool Filter(CardEntity entity) {
        // Entities whose flag or listener component vanished after collection are left out.
        return entity.isRewardCardShowFast && entity.hasRewardCardShowFastListener;
    }

    protected override void Execute(List<CardEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Copied so that listener edits made inside OnRewardCardShowFast don't alter this
            // loop's list.
            _listenerBuffer.AddRange(e.rewardCardShowFastListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnRewardCardShowFast(e);
            }
        }
    }
}
