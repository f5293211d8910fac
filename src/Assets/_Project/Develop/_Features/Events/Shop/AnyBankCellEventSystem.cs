/*
 * Reacts to shop entities flagged BankCell and hands each to all listeners on AnyBankCellListener
 * entities; with three flagged cells and two listener entities, six listener lists are walked.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AnyBankCellEventSystem : ReactiveSystem<ShopEntity> {

    readonly IGroup<ShopEntity> _listeners;
    readonly List<ShopEntity> _entityBuffer;
    readonly List<IAnyBankCellListener> _listenerBuffer;

    public AnyBankCellEventSystem(Contexts contexts) : base(contexts.shop) {
        _listeners = contexts.shop.GetGroup(ShopMatcher.AnyBankCellListener);
		_entityBuffer = new List<ShopEntity>();
		_listenerBuffer = new List<IAnyBankCellListener>();
    }

    protected override ICollector<ShopEntity> GetTrigger(IContext<ShopEntity> context) {
        return context.CreateCollector(ShopMatcher.BankCell.Added());
    }

    protected override bool Filter(ShopEntity entity) {
		// The flag is checked again because it may be cleared between collection and execute.
		return entity.isBankCell;
    }

    protected override void Execute(List<ShopEntity> entities) {
        foreach (var e in entities) {
            foreach (var g in _listeners.GetEntities(_entityBuffer)) {
				_listenerBuffer.Clear();
				// A copy, so callbacks can add or remove listeners on g without breaking this
				// loop.
				_listenerBuffer.AddRange(g.anyBankCellListener.value);
				foreach (var listener in _listenerBuffer) {
					listener.OnAnyBankCell(e);
				}
            }
        }
    }
}
