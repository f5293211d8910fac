/*
 * Relays component changes on shop-context entities to listener objects, using two patterns. Most
 * systems are per-entity: the listeners live on the entity that changed, and Filter requires both
 * the component's current state and that listener component. The three Any systems instead notify
 * the listeners held by every entity in a group matching a listener component. One Selected or
 * UiHandler change on one entity therefore reaches listeners on all such entities. Removed-variant
 * systems trigger on removal and re-check that the component is absent. Value-carrying systems
 * pass a single field such as index, value or handler.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ShopActiveInScrollEventSystem : ReactiveSystem<ShopEntity> {

    /// <summary>
    /// Reused for each entity. Callbacks run over this copy, so listeners that add or remove
    /// themselves do not alter the current round.
    /// </summary>
    readonly List<IShopActiveInScrollListener> _listenerBuffer;

    public ShopActiveInScrollEventSystem(Contexts contexts) : base(contexts.shop) {
        _listenerBuffer = new List<IShopActiveInScrollListener>();
    }

    protected override ICollector<ShopEntity> GetTrigger(IContext<ShopEntity> context) {
        // In Entitas, replacing an existing component also raises the group's added event. Changes
        // to the index are therefore collected here, not only first insertions.
        return context.CreateCollector(ShopMatcher.ActiveInScroll.Added());
    }

    protected override bool Filter(ShopEntity entity) {
        return entity.hasActiveInScroll && entity.hasShopActiveInScrollListener;
    }

    protected override void Execute(List<ShopEntity> entities) {
        foreach (var e in entities) {
            // Only index is passed. For example, an entity at scroll index 2 results in
            // OnActiveInScroll(e, 2).
            var component = e.activeInScroll;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.shopActiveInScrollListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnActiveInScroll(e, component.index);
            }
        }
    }
}

public sealed class ShopActiveInScrollRemovedEventSystem : ReactiveSystem<ShopEntity> {

    readonly List<IShopActiveInScrollRemovedListener> _listenerBuffer;

    public ShopActiveInScrollRemovedEventSystem(Contexts contexts) : base(contexts.shop) {
        _listenerBuffer = new List<IShopActiveInScrollRemovedListener>();
    }

    protected override ICollector<ShopEntity> GetTrigger(IContext<ShopEntity> context) {
        // In Entitas, a replace also raises the group's removed event, so this collector can pick
        // up entities that still carry ActiveInScroll.
        return context.CreateCollector(ShopMatcher.ActiveInScroll.Removed());
    }

    protected override bool Filter(ShopEntity entity) {
        // The !has check keeps replaced entities, and entities whose component was re-added before
        // this run, from being reported as removals.
        return !entity.hasActiveInScroll && entity.hasShopActiveInScrollRemovedListener;
    }

    protected override void Execute(List<ShopEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.shopActiveInScrollRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnActiveInScrollRemoved(e);
            }
        }
    }
}

public sealed class ShopAdsResultEventSystem : ReactiveSystem<ShopEntity> {

    readonly List<IShopAdsResultListener> _listenerBuffer;

    public ShopAdsResultEventSystem(Contexts contexts) : base(contexts.shop) {
        _listenerBuffer = new List<IShopAdsResultListener>();
    }

    protected override ICollector<ShopEntity> GetTrigger(IContext<ShopEntity> context) {
        return context.CreateCollector(ShopMatcher.AdsResult.Added());
    }

    protected override bool Filter(ShopEntity entity) {
        // An AdsResult added and then removed before the run fails here and is not reported.
        return entity.hasAdsResult && entity.hasShopAdsResultListener;
    }

    protected override void Execute(List<ShopEntity> entities) {
        foreach (var e in entities) {
            var component = e.adsResult;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.shopAdsResultListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnAdsResult(e, component.value);
            }
        }
    }
}

public sealed class ShopAnySelectedEventSystem : ReactiveSystem<ShopEntity> {

    /// <summary>
    /// Holds every shop entity that carries ShopAnySelectedListener. The group stays current as
    /// listener components are added or removed, so this system needs no registration step.
    /// </summary>
    readonly IGroup<ShopEntity> _listeners;
    /// <summary>
    /// GetEntities fills this list with the group's current members. The loop then walks a snapshot
    /// even if callbacks change group membership.
    /// </summary>
    readonly List<ShopEntity> _entityBuffer;
    readonly List<IShopAnySelectedListener> _listenerBuffer;

    public ShopAnySelectedEventSystem(Contexts contexts) : base(contexts.shop) {
        _listeners = contexts.shop.GetGroup(ShopMatcher.ShopAnySelectedListener);
        _entityBuffer = new List<ShopEntity>();
        _listenerBuffer = new List<IShopAnySelectedListener>();
    }

    protected override ICollector<ShopEntity> GetTrigger(IContext<ShopEntity> context) {
        return context.CreateCollector(ShopMatcher.Selected.Added());
    }

    protected override bool Filter(ShopEntity entity) {
        // The changed entity itself need not hold any listener, because the listeners live on
        // other entities. Only the flag's current state is tested.
        return entity.isSelected;
    }

    protected override void Execute(List<ShopEntity> entities) {
        foreach (var e in entities) {
            // The snapshot is taken again for each changed entity. For example, 2 selected
            // entities and 3 listener entities give 6 inner passes, and each pass calls all
            // listeners of one listener entity.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.shopAnySelectedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnySelected(e);
                }
            }
        }
    }
}

public sealed class ShopAnySelectedRemovedEventSystem : ReactiveSystem<ShopEntity> {

    readonly IGroup<ShopEntity> _listeners;
    readonly List<ShopEntity> _entityBuffer;
    readonly List<IShopAnySelectedRemovedListener> _listenerBuffer;

    public ShopAnySelectedRemovedEventSystem(Contexts contexts) : base(contexts.shop) {
        _listeners = contexts.shop.GetGroup(ShopMatcher.ShopAnySelectedRemovedListener);
        _entityBuffer = new List<ShopEntity>();
        _listenerBuffer = new List<IShopAnySelectedRemovedListener>();
    }

    protected override ICollector<ShopEntity> GetTrigger(IContext<ShopEntity> context) {
        return context.CreateCollector(ShopMatcher.Selected.Removed());
    }

    protected override bool Filter(ShopEntity entity) {
        // Skips entities that were selected again before this system ran.
        return !entity.isSelected;
    }

    protected override void Execute(List<ShopEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Each listener entity's own list is copied before the calls. A callback that
                // changes that list therefore affects only later notifications.
                _listenerBuffer.AddRange(listenerEntity.shopAnySelectedRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnySelectedRemoved(e);
                }
            }
        }
    }
}

public sealed class ShopAnyUiHandlerEventSystem : ReactiveSystem<ShopEntity> {

    readonly IGroup<ShopEntity> _listeners;
    readonly List<ShopEntity> _entityBuffer;
    readonly List<IShopAnyUiHandlerListener> _listenerBuffer;

    public ShopAnyUiHandlerEventSystem(Contexts contexts) : base(contexts.shop) {
        _listeners = contexts.shop.GetGroup(ShopMatcher.ShopAnyUiHandlerListener);
        _entityBuffer = new List<ShopEntity>();
        _listenerBuffer = new List<IShopAnyUiHandlerListener>();
    }

    protected override ICollector<ShopEntity> GetTrigger(IContext<ShopEntity> context) {
        // Unlike the per-entity systems, this system reacts to UiHandler on any shop entity,
        // whether or not that entity holds listeners.
        return context.CreateCollector(ShopMatcher.UiHandler.Added());
    }

    protected override bool Filter(ShopEntity entity) {
        return entity.hasUiHandler;
    }

    protected override void Execute(List<ShopEntity> entities) {
        foreach (var e in entities) {
            // Read once per changed entity and shared across all listener entities, so each
            // listener gets the same handler.
            var component = e.uiHandler;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.shopAnyUiHandlerListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyUiHandler(e, component.handler);
                }
            }
        }
    }
}

public sealed class ShopCarDataEventSystem : ReactiveSystem<ShopEntity> {

    readonly List<IShopCarDataListener> _listenerBuffer;

    public ShopCarDataEventSystem(Contexts contexts) : base(contexts.shop) {
        _listenerBuffer = new List<IShopCarDataListener>();
    }

    protected override ICollector<ShopEntity> GetTrigger(IContext<ShopEntity> context) {
        return context.CreateCollector(ShopMatcher.ShopCarData.Added());
    }

    protected override bool Filter(ShopEntity entity) {
        // Both the data component and the matching listener component must be present when the
        // system runs.
        return entity.hasShopCarData && entity.hasShopCarDataListener;
    }

    protected override void Execute(List<ShopEntity> entities) {
        foreach (var e in entities) {
            var component = e.shopCarData;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.shopCarDataListener.value);
            foreach (var listener in _listenerBuffer) {
                // The component's value is handed to each listener as it stands at run time, not
                // as it was when the change was collected.
                listener.OnShopCarData(e, component.value);
            }
        }
    }
}

public sealed class ShopCardDataEventSystem : ReactiveSystem<ShopEntity> {

    readonly List<IShopCardDataListener> _listenerBuffer;

    public ShopCardDataEventSystem(Contexts contexts) : base(contexts.shop) {
        _listenerBuffer = new List<IShopCardDataListener>();
    }

    protected override ICollector<ShopEntity> GetTrigger(IContext<ShopEntity> context) {
        return context.CreateCollector(ShopMatcher.ShopCardData.Added());
    }

    /// <summary>
    /// Same shape as the car-data system, but keyed on ShopCardData. The two are separate
    /// components with separate listener lists.
    /// </summary>
    protected override bool Filter(ShopEntity entity) {
        return entity.hasShopCardData && entity.hasShopCardDataListener;
    }

    protected override void Execute(List<ShopEntity> entities) {
        foreach (var e in entities) {
            var component = e.shopCardData;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.shopCardDataListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnShopCardData(e, component.value);
            }
        }
    }
}

public sealed class ShopPriceEventSystem : ReactiveSystem<ShopEntity> {

    readonly List<IShopPriceListener> _listenerBuffer;

    public ShopPriceEventSystem(Contexts contexts) : base(contexts.shop) {
        _listenerBuffer = new List<IShopPriceListener>();
    }

    protected override ICollector<ShopEntity> GetTrigger(IContext<ShopEntity> context) {
        return context.CreateCollector(ShopMatcher.ShopPrice.Added());
    }

    protected override bool Filter(ShopEntity entity) {
        return entity.hasShopPrice && entity.hasShopPriceListener;
    }

    protected override void Execute(List<ShopEntity> entities) {
        foreach (var e in entities) {
            var component = e.shopPrice;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.shopPriceListener.value);
            foreach (var listener in _listenerBuffer) {
                // For example, a price replaced twice before one run is reported once, with the
                // latest value.
                listener.OnShopPrice(e, component.value);
            }
        }
    }
}

public sealed class ShopTimeRemainingEventSystem : ReactiveSystem<ShopEntity> {

    readonly List<IShopTimeRemainingListener> _listenerBuffer;

    public ShopTimeRemainingEventSystem(Contexts contexts) : base(contexts.shop) {
        _listenerBuffer = new List<IShopTimeRemainingListener>();
    }

    protected override ICollector<ShopEntity> GetTrigger(IContext<ShopEntity> context) {
        // A replaced TimeRemaining also re-enters this collector, so listeners can receive
        // repeated updates for the same entity.
        return context.CreateCollector(ShopMatcher.TimeRemaining.Added());
    }

    protected override bool Filter(ShopEntity entity) {
        return entity.hasTimeRemaining && entity.hasShopTimeRemainingListener;
    }

    protected override void Execute(List<ShopEntity> entities) {
        foreach (var e in entities) {
            var component = e.timeRemaining;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.shopTimeRemainingListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeRemaining(e, component.value);
            }
        }
    }
}

public sealed class ShopTimeRemainingRemovedEventSystem : ReactiveSystem<ShopEntity> {

    readonly List<IShopTimeRemainingRemovedListener> _listenerBuffer;

    public ShopTimeRemainingRemovedEventSystem(Contexts contexts) : base(contexts.shop) {
        _listenerBuffer = new List<IShopTimeRemainingRemovedListener>();
    }

    protected override ICollector<ShopEntity> GetTrigger(IContext<ShopEntity> context) {
        return context.CreateCollector(ShopMatcher.TimeRemaining.Removed());
    }

    protected override bool Filter(ShopEntity entity) {
        // Filters out entities that regained TimeRemaining before the run, so
        // OnTimeRemainingRemoved fires only while the component is absent.
        return !entity.hasTimeRemaining && entity.hasShopTimeRemainingRemovedListener;
    }

    protected override void Execute(List<ShopEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.shopTimeRemainingRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeRemainingRemoved(e);
            }
        }
    }
}

public sealed class ShopTimeValidationRequestedRemovedEventSystem : ReactiveSystem<ShopEntity> {

    readonly List<IShopTimeValidationRequestedRemovedListener> _listenerBuffer;

    public ShopTimeValidationRequestedRemovedEventSystem(Contexts contexts) : base(contexts.shop) {
        _listenerBuffer = new List<IShopTimeValidationRequestedRemovedListener>();
    }

    protected override ICollector<ShopEntity> GetTrigger(IContext<ShopEntity> context) {
        // Triggers only when the TimeValidationRequested flag is removed. Listeners learn that the
        // flag was cleared, but no status value is passed.
        return context.CreateCollector(ShopMatcher.TimeValidationRequested.Removed());
    }

    protected override bool Filter(ShopEntity entity) {
        // If the flag was set again before this run, the entity is skipped.
        return !entity.isTimeValidationRequested && entity.hasShopTimeValidationRequestedRemovedListener;
    }

    protected override void Execute(List<ShopEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.shopTimeValidationRequestedRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeValidationRequestedRemoved(e);
            }
        }
    }
}

public sealed class ShopTimeValidationStatusEventSystem : ReactiveSystem<ShopEntity> {

    readonly List<IShopTimeValidationStatusListener> _listenerBuffer;

    public ShopTimeValidationStatusEventSystem(Contexts contexts) : base(contexts.shop) {
        _listenerBuffer = new List<IShopTimeValidationStatusListener>();
    }

    protected override ICollector<ShopEntity> GetTrigger(IContext<ShopEntity> context) {
        return context.CreateCollector(ShopMatcher.TimeValidationStatus.Added());
    }

    protected override bool Filter(ShopEntity entity) {
        return entity.hasTimeValidationStatus && entity.hasShopTimeValidationStatusListener;
    }

    protected override void Execute(List<ShopEntity> entities) {
        foreach (var e in entities) {
            // The component is read once and its value goes to each listener of this entity.
            var component = e.timeValidationStatus;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.shopTimeValidationStatusListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeValidationStatus(e, component.value);
            }
        }
    }
}
