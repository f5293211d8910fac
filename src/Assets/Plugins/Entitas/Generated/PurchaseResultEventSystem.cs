/*
 * Delivers a shop entity's PurchaseResult value to the listeners registered on that entity
 * whenever the result component is added. Entities collected in the shop context are rechecked
 * before any callback runs.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class PurchaseResultEventSystem : ReactiveSystem<ShopEntity> {

    readonly List<IPurchaseResultListener> _listenerBuffer;

    public PurchaseResultEventSystem(Contexts contexts) : base(contexts.shop) {
        _listenerBuffer = new List<IPurchaseResultListener>();
    }

    protected override ICollector<ShopEntity> GetTrigger(IContext<ShopEntity> context) {
        return context.CreateCollector(ShopMatcher.PurchaseResult.Added());
    }

    protected override bool Filter(ShopEntity entity) {
        return entity.hasPurchaseResult && entity.hasPurchaseResultListener;
    }

    protected override void Execute(List<ShopEntity> entities) {
        foreach (var e in entities) {
            // The value is read when Execute runs, so if the result changed twice since the last
            // run, listeners see only the latest.
            var component = e.purchaseResult;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.purchaseResultListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnPurchaseResult(e, component.value);
            }
        }
    }
}
