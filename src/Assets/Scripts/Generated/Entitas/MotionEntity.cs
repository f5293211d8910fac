/// <summary>
/// Gives typed access to the components a motion entity can carry, layered over the Entitas base
/// entity, which stores components in slots indexed by MotionComponentsLookup. Each value component
/// gets a getter that casts the stored component, a has-check, and Add, Replace and Remove methods
/// that obtain an instance through CreateComponent, fill its field and hand it to the base entity
/// under its index. The two flag components, cell and destroyed, appear as bool properties that add
/// or remove a fieldless component. Listener components hold a list of callbacks, and the
/// single-listener Add and Remove methods change that list in place and then replace the component,
/// so the change is announced as a replacement. All per-entity state lives in the base entity's
/// slots; only the two static flag instances are shared across every MotionEntity.
/// </summary>
public sealed class MotionEntity : Entitas.Entity, ITimeScaleTarget, IDestroyableEntity, ICardEntity, IDestroyedEntity, IHandlerEntity, IPositionEntity, IRelativePositionEntity, ITimeScaleEntity, IViewEntity, Entitas.IEntity, Entitas.IAERC {

    /// <summary>
    /// Fallback instance for the cell flag, used when the component pool has nothing to pop; the
    /// flag carries no data, so one instance can serve every entity.
    /// </summary>
    static readonly CellComponent cellComponent = new CellComponent();
    /// <summary>
    /// Fallback instance for the destroyed flag, shared by all entities in the same way as the cell
    /// flag instance above.
    /// </summary>
    static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();

    /// <summary>
    /// Casts whatever the base entity holds at this index, so read it only after hasAnyCellListener
    /// is true; the single-listener removal below reads it without that check.
    /// </summary>
    public AnyCellListenerComponent anyCellListener { get { return (AnyCellListenerComponent)GetComponent(MotionComponentsLookup.AnyCellListener); } }
    public bool hasAnyCellListener { get { return HasComponent(MotionComponentsLookup.AnyCellListener); } }

    /// <summary>
    /// Stores the caller's list object itself, not a copy, so later edits to that list by the
    /// caller are seen through this component without any event being raised; Entitas AddComponent
    /// rejects an index that is already filled, so use the Replace form when the component may
    /// exist.
    /// </summary>
    public void AddAnyCellListener(System.Collections.Generic.List<IAnyCellListener> newValue) {
        var index = MotionComponentsLookup.AnyCellListener;
        // CreateComponent hands back a pooled instance for this index when one is available and
        // constructs one otherwise; a pooled instance may still hold an earlier list, which is why
        // the field is always overwritten before the component is attached.
        var component = (AnyCellListenerComponent)CreateComponent(index, typeof(AnyCellListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Works whether or not the component is present, adding it when missing; the base entity
    /// raises a replaced event either way, so groups and reactive systems see the change even when
    /// the same list object is passed back.
    /// </summary>
    public void ReplaceAnyCellListener(System.Collections.Generic.List<IAnyCellListener> newValue) {
        var index = MotionComponentsLookup.AnyCellListener;
        var component = (AnyCellListenerComponent)CreateComponent(index, typeof(AnyCellListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Drops the whole list component with every listener in it; use the single-listener overload
    /// below to take out one callback.
    /// </summary>
    public void RemoveAnyCellListener() {
        RemoveComponent(MotionComponentsLookup.AnyCellListener);
    }

    /// <summary>
    /// Registers one callback, reusing the existing list when the component is present and starting
    /// a fresh list when it is not; no duplicate check is made, so adding the same listener twice
    /// stores it twice.
    /// </summary>
    public void AddAnyCellListener(IAnyCellListener value) {
        var listeners = hasAnyCellListener
            ? anyCellListener.value
            : new System.Collections.Generic.List<IAnyCellListener>();
        listeners.Add(value);
        // Replace rather than Add because the component may already exist; since the list was
        // changed in place, this replace is also what tells observers the list now differs.
        ReplaceAnyCellListener(listeners);
    }

    /// <summary>
    /// Requires the component to be present, since the list is read straight from it; call
    /// hasAnyCellListener first if that is not certain.
    /// </summary>
    public void RemoveAnyCellListener(IAnyCellListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyCellListener.value;
        // List.Remove takes out only the first matching entry and does nothing if the listener is
        // absent; for example [a, b, a] minus a gives [b, a], and the component is still replaced
        // afterwards.
        listeners.Remove(value);
        // With one listener [a], removing a leaves Count 0, so the component is removed entirely;
        // passing removeComponentWhenEmpty as false keeps an empty-list component through the
        // replace branch instead.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyCellListener();
        } else {
            ReplaceAnyCellListener(listeners);
        }
    }

    /// <summary>
    /// Same list-of-callbacks pattern as the cell listener, holding IAnyCellRemovedListener
    /// entries; check hasAnyCellRemovedListener before reading.
    /// </summary>
    public AnyCellRemovedListenerComponent anyCellRemovedListener { get { return (AnyCellRemovedListenerComponent)GetComponent(MotionComponentsLookup.AnyCellRemovedListener); } }
    public bool hasAnyCellRemovedListener { get { return HasComponent(MotionComponentsLookup.AnyCellRemovedListener); } }

    public void AddAnyCellRemovedListener(System.Collections.Generic.List<IAnyCellRemovedListener> newValue) {
        var index = MotionComponentsLookup.AnyCellRemovedListener;
        var component = (AnyCellRemovedListenerComponent)CreateComponent(index, typeof(AnyCellRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyCellRemovedListener(System.Collections.Generic.List<IAnyCellRemovedListener> newValue) {
        var index = MotionComponentsLookup.AnyCellRemovedListener;
        var component = (AnyCellRemovedListenerComponent)CreateComponent(index, typeof(AnyCellRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyCellRemovedListener() {
        RemoveComponent(MotionComponentsLookup.AnyCellRemovedListener);
    }

    /// <summary>
    /// Appends to the current list or a new one and replaces the component; duplicates are allowed
    /// and kept in insertion order.
    /// </summary>
    public void AddAnyCellRemovedListener(IAnyCellRemovedListener value) {
        var listeners = hasAnyCellRemovedListener
            ? anyCellRemovedListener.value
            : new System.Collections.Generic.List<IAnyCellRemovedListener>();
        listeners.Add(value);
        ReplaceAnyCellRemovedListener(listeners);
    }

    /// <summary>
    /// The component must be present here; an emptied list removes the component unless
    /// removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveAnyCellRemovedListener(IAnyCellRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyCellRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyCellRemovedListener();
        } else {
            ReplaceAnyCellRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Holds a single IBodyEffector reference rather than a list, so installing a new effector goes
    /// through Replace and discards the old reference.
    /// </summary>
    public BodyEffectorComponent bodyEffector { get { return (BodyEffectorComponent)GetComponent(MotionComponentsLookup.BodyEffector); } }
    public bool hasBodyEffector { get { return HasComponent(MotionComponentsLookup.BodyEffector); } }

    /// <summary>
    /// Fails in the base entity if a body effector is already attached; ReplaceBodyEffector covers
    /// both cases.
    /// </summary>
    public void AddBodyEffector(IBodyEffector newValue) {
        var index = MotionComponentsLookup.BodyEffector;
        var component = (BodyEffectorComponent)CreateComponent(index, typeof(BodyEffectorComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceBodyEffector(IBodyEffector newValue) {
        var index = MotionComponentsLookup.BodyEffector;
        var component = (BodyEffectorComponent)CreateComponent(index, typeof(BodyEffectorComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBodyEffector() {
        RemoveComponent(MotionComponentsLookup.BodyEffector);
    }

    public CardComponent card { get { return (CardComponent)GetComponent(MotionComponentsLookup.Card); } }
    public bool hasCard { get { return HasComponent(MotionComponentsLookup.Card); } }

    /// <summary>
    /// The card component's field is named type rather than value, so the parameter carries a
    /// CardType into component.type.
    /// </summary>
    public void AddCard(CardType newType) {
        var index = MotionComponentsLookup.Card;
        var component = (CardComponent)CreateComponent(index, typeof(CardComponent));
        component.type = newType;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swapping the card type on an entity that already has one must use this method, which also
    /// raises a replaced event for observers of the card index.
    /// </summary>
    public void ReplaceCard(CardType newType) {
        var index = MotionComponentsLookup.Card;
        var component = (CardComponent)CreateComponent(index, typeof(CardComponent));
        component.type = newType;
        ReplaceComponent(index, component);
    }

    public void RemoveCard() {
        RemoveComponent(MotionComponentsLookup.Card);
    }

    public CarsMotionWorldComponent carsMotionWorld { get { return (CarsMotionWorldComponent)GetComponent(MotionComponentsLookup.CarsMotionWorld); } }
    public bool hasCarsMotionWorld { get { return HasComponent(MotionComponentsLookup.CarsMotionWorld); } }

    /// <summary>
    /// Sets the speed field; no range check is made, so zero or negative speeds are stored as
    /// given.
    /// </summary>
    public void AddCarsMotionWorld(float newSpeed) {
        var index = MotionComponentsLookup.CarsMotionWorld;
        var component = (CarsMotionWorldComponent)CreateComponent(index, typeof(CarsMotionWorldComponent));
        component.speed = newSpeed;
        AddComponent(index, component);
    }

    public void ReplaceCarsMotionWorld(float newSpeed) {
        var index = MotionComponentsLookup.CarsMotionWorld;
        var component = (CarsMotionWorldComponent)CreateComponent(index, typeof(CarsMotionWorldComponent));
        component.speed = newSpeed;
        ReplaceComponent(index, component);
    }

    public void RemoveCarsMotionWorld() {
        RemoveComponent(MotionComponentsLookup.CarsMotionWorld);
    }

    /// <summary>
    /// The getter is just a presence test; the setter compares against the current state first, so
    /// setting true twice never calls AddComponent twice and setting false on an entity without the
    /// flag never calls RemoveComponent.
    /// </summary>
    public bool isCell {
        get { return HasComponent(MotionComponentsLookup.Cell); }
        set {
            if (value != isCell) {
                var index = MotionComponentsLookup.Cell;
                if (value) {
                    // Pops an instance the pool holds for this index if there is one, otherwise
                    // falls back to the shared static instance, so turning the flag on does not
                    // allocate.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : cellComponent;

                    AddComponent(index, component);
                } else {
                    // Clearing the flag removes the component from its slot; the presence of a
                    // component is the whole flag, with no stored value.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Works exactly like isCell but for the destroyed flag, with its own index and its own shared
    /// fallback instance.
    /// </summary>
    public bool isDestroyed {
        get { return HasComponent(MotionComponentsLookup.Destroyed); }
        set {
            if (value != isDestroyed) {
                var index = MotionComponentsLookup.Destroyed;
                if (value) {
                    // Reuses a pooled destroyed component when available; otherwise the static
                    // instance is attached.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public HandlerComponent handler { get { return (HandlerComponent)GetComponent(MotionComponentsLookup.Handler); } }
    public bool hasHandler { get { return HasComponent(MotionComponentsLookup.Handler); } }

    /// <summary>
    /// Stores a reference to a CarEntity, so the handler is live: changes made to that car entity
    /// are visible through this component without replacing it.
    /// </summary>
    public void AddHandler(CarEntity newValue) {
        var index = MotionComponentsLookup.Handler;
        var component = (HandlerComponent)CreateComponent(index, typeof(HandlerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Pointing the entity at a different car, or at the same car to re-announce it, goes through
    /// the replaced event for the handler index.
    /// </summary>
    public void ReplaceHandler(CarEntity newValue) {
        var index = MotionComponentsLookup.Handler;
        var component = (HandlerComponent)CreateComponent(index, typeof(HandlerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHandler() {
        RemoveComponent(MotionComponentsLookup.Handler);
    }

    public LeftEdgeComponent leftEdge { get { return (LeftEdgeComponent)GetComponent(MotionComponentsLookup.LeftEdge); } }
    public bool hasLeftEdge { get { return HasComponent(MotionComponentsLookup.LeftEdge); } }

    /// <summary>
    /// Vector2 is a struct, so the edge value is copied in and later changes to the caller's
    /// variable do not affect the stored edge.
    /// </summary>
    public void AddLeftEdge(UnityEngine.Vector2 newValue) {
        var index = MotionComponentsLookup.LeftEdge;
        var component = (LeftEdgeComponent)CreateComponent(index, typeof(LeftEdgeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Moving the left edge needs a replace; editing leftEdge.value directly would change the
    /// stored value without raising any event.
    /// </summary>
    public void ReplaceLeftEdge(UnityEngine.Vector2 newValue) {
        var index = MotionComponentsLookup.LeftEdge;
        var component = (LeftEdgeComponent)CreateComponent(index, typeof(LeftEdgeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLeftEdge() {
        RemoveComponent(MotionComponentsLookup.LeftEdge);
    }

    /// <summary>
    /// List of IMotionAnyCardListener callbacks, managed with the same add-to-list-then-replace
    /// pattern as the other listener components.
    /// </summary>
    public MotionAnyCardListenerComponent motionAnyCardListener { get { return (MotionAnyCardListenerComponent)GetComponent(MotionComponentsLookup.MotionAnyCardListener); } }
    public bool hasMotionAnyCardListener { get { return HasComponent(MotionComponentsLookup.MotionAnyCardListener); } }

    public void AddMotionAnyCardListener(System.Collections.Generic.List<IMotionAnyCardListener> newValue) {
        var index = MotionComponentsLookup.MotionAnyCardListener;
        var component = (MotionAnyCardListenerComponent)CreateComponent(index, typeof(MotionAnyCardListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMotionAnyCardListener(System.Collections.Generic.List<IMotionAnyCardListener> newValue) {
        var index = MotionComponentsLookup.MotionAnyCardListener;
        var component = (MotionAnyCardListenerComponent)CreateComponent(index, typeof(MotionAnyCardListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMotionAnyCardListener() {
        RemoveComponent(MotionComponentsLookup.MotionAnyCardListener);
    }

    /// <summary>
    /// Starts a new list when the entity has no listener component yet, so the first registration
    /// creates the component through Replace.
    /// </summary>
    public void AddMotionAnyCardListener(IMotionAnyCardListener value) {
        var listeners = hasMotionAnyCardListener
            ? motionAnyCardListener.value
            : new System.Collections.Generic.List<IMotionAnyCardListener>();
        listeners.Add(value);
        ReplaceMotionAnyCardListener(listeners);
    }

    /// <summary>
    /// Reads the list without a has-check, so the component must exist; an emptied list drops the
    /// component by default.
    /// </summary>
    public void RemoveMotionAnyCardListener(IMotionAnyCardListener value, bool removeComponentWhenEmpty = true) {
        var listeners = motionAnyCardListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveMotionAnyCardListener();
        } else {
            ReplaceMotionAnyCardListener(listeners);
        }
    }

    /// <summary>
    /// Holds IMotionAnyCardRemovedListener callbacks in a list, stored and replaced the same way as
    /// the other listener lists.
    /// </summary>
    public MotionAnyCardRemovedListenerComponent motionAnyCardRemovedListener { get { return (MotionAnyCardRemovedListenerComponent)GetComponent(MotionComponentsLookup.MotionAnyCardRemovedListener); } }
    public bool hasMotionAnyCardRemovedListener { get { return HasComponent(MotionComponentsLookup.MotionAnyCardRemovedListener); } }

    public void AddMotionAnyCardRemovedListener(System.Collections.Generic.List<IMotionAnyCardRemovedListener> newValue) {
        var index = MotionComponentsLookup.MotionAnyCardRemovedListener;
        var component = (MotionAnyCardRemovedListenerComponent)CreateComponent(index, typeof(MotionAnyCardRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMotionAnyCardRemovedListener(System.Collections.Generic.List<IMotionAnyCardRemovedListener> newValue) {
        var index = MotionComponentsLookup.MotionAnyCardRemovedListener;
        var component = (MotionAnyCardRemovedListenerComponent)CreateComponent(index, typeof(MotionAnyCardRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMotionAnyCardRemovedListener() {
        RemoveComponent(MotionComponentsLookup.MotionAnyCardRemovedListener);
    }

    /// <summary>
    /// Same registration flow: current or new list, append, then replace so observers learn the
    /// list changed.
    /// </summary>
    public void AddMotionAnyCardRemovedListener(IMotionAnyCardRemovedListener value) {
        var listeners = hasMotionAnyCardRemovedListener
            ? motionAnyCardRemovedListener.value
            : new System.Collections.Generic.List<IMotionAnyCardRemovedListener>();
        listeners.Add(value);
        ReplaceMotionAnyCardRemovedListener(listeners);
    }

    /// <summary>
    /// Removes the first matching entry only; e.g. [x] minus x empties the list and removes the
    /// component unless told to keep it.
    /// </summary>
    public void RemoveMotionAnyCardRemovedListener(IMotionAnyCardRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = motionAnyCardRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveMotionAnyCardRemovedListener();
        } else {
            ReplaceMotionAnyCardRemovedListener(listeners);
        }
    }

    /// <summary>
    /// List of IMotionHandlerRemovedListener callbacks; the getter casts the stored component and
    /// assumes it exists.
    /// </summary>
    public MotionHandlerRemovedListenerComponent motionHandlerRemovedListener { get { return (MotionHandlerRemovedListenerComponent)GetComponent(MotionComponentsLookup.MotionHandlerRemovedListener); } }
    public bool hasMotionHandlerRemovedListener { get { return HasComponent(MotionComponentsLookup.MotionHandlerRemovedListener); } }

    public void AddMotionHandlerRemovedListener(System.Collections.Generic.List<IMotionHandlerRemovedListener> newValue) {
        var index = MotionComponentsLookup.MotionHandlerRemovedListener;
        var component = (MotionHandlerRemovedListenerComponent)CreateComponent(index, typeof(MotionHandlerRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMotionHandlerRemovedListener(System.Collections.Generic.List<IMotionHandlerRemovedListener> newValue) {
        var index = MotionComponentsLookup.MotionHandlerRemovedListener;
        var component = (MotionHandlerRemovedListenerComponent)CreateComponent(index, typeof(MotionHandlerRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMotionHandlerRemovedListener() {
        RemoveComponent(MotionComponentsLookup.MotionHandlerRemovedListener);
    }

    /// <summary>
    /// Appends without checking for duplicates, then replaces the component, creating it if this is
    /// the first listener.
    /// </summary>
    public void AddMotionHandlerRemovedListener(IMotionHandlerRemovedListener value) {
        var listeners = hasMotionHandlerRemovedListener
            ? motionHandlerRemovedListener.value
            : new System.Collections.Generic.List<IMotionHandlerRemovedListener>();
        listeners.Add(value);
        ReplaceMotionHandlerRemovedListener(listeners);
    }

    /// <summary>
    /// The component must already be present; when the list empties and removeComponentWhenEmpty is
    /// true, the whole component goes.
    /// </summary>
    public void RemoveMotionHandlerRemovedListener(IMotionHandlerRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = motionHandlerRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveMotionHandlerRemovedListener();
        } else {
            ReplaceMotionHandlerRemovedListener(listeners);
        }
    }

    /// <summary>
    /// List of IMotionPositionListener callbacks kept on the entity, following the shared listener
    /// pattern.
    /// </summary>
    public MotionPositionListenerComponent motionPositionListener { get { return (MotionPositionListenerComponent)GetComponent(MotionComponentsLookup.MotionPositionListener); } }
    public bool hasMotionPositionListener { get { return HasComponent(MotionComponentsLookup.MotionPositionListener); } }

    public void AddMotionPositionListener(System.Collections.Generic.List<IMotionPositionListener> newValue) {
        var index = MotionComponentsLookup.MotionPositionListener;
        var component = (MotionPositionListenerComponent)CreateComponent(index, typeof(MotionPositionListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMotionPositionListener(System.Collections.Generic.List<IMotionPositionListener> newValue) {
        var index = MotionComponentsLookup.MotionPositionListener;
        var component = (MotionPositionListenerComponent)CreateComponent(index, typeof(MotionPositionListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMotionPositionListener() {
        RemoveComponent(MotionComponentsLookup.MotionPositionListener);
    }

    /// <summary>
    /// Registering goes through Replace so that both the first listener and later ones take the
    /// same path.
    /// </summary>
    public void AddMotionPositionListener(IMotionPositionListener value) {
        var listeners = hasMotionPositionListener
            ? motionPositionListener.value
            : new System.Collections.Generic.List<IMotionPositionListener>();
        listeners.Add(value);
        ReplaceMotionPositionListener(listeners);
    }

    /// <summary>
    /// Requires hasMotionPositionListener to be true; removing the last listener removes the
    /// component unless the flag says to keep it.
    /// </summary>
    public void RemoveMotionPositionListener(IMotionPositionListener value, bool removeComponentWhenEmpty = true) {
        var listeners = motionPositionListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveMotionPositionListener();
        } else {
            ReplaceMotionPositionListener(listeners);
        }
    }

    /// <summary>
    /// List of IMotionTimeScaleListener callbacks, handled like the other listener lists.
    /// </summary>
    public MotionTimeScaleListenerComponent motionTimeScaleListener { get { return (MotionTimeScaleListenerComponent)GetComponent(MotionComponentsLookup.MotionTimeScaleListener); } }
    public bool hasMotionTimeScaleListener { get { return HasComponent(MotionComponentsLookup.MotionTimeScaleListener); } }

    public void AddMotionTimeScaleListener(System.Collections.Generic.List<IMotionTimeScaleListener> newValue) {
        var index = MotionComponentsLookup.MotionTimeScaleListener;
        var component = (MotionTimeScaleListenerComponent)CreateComponent(index, typeof(MotionTimeScaleListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMotionTimeScaleListener(System.Collections.Generic.List<IMotionTimeScaleListener> newValue) {
        var index = MotionComponentsLookup.MotionTimeScaleListener;
        var component = (MotionTimeScaleListenerComponent)CreateComponent(index, typeof(MotionTimeScaleListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMotionTimeScaleListener() {
        RemoveComponent(MotionComponentsLookup.MotionTimeScaleListener);
    }

    /// <summary>
    /// Uses the existing list when present, so the same list object keeps growing across
    /// registrations.
    /// </summary>
    public void AddMotionTimeScaleListener(IMotionTimeScaleListener value) {
        var listeners = hasMotionTimeScaleListener
            ? motionTimeScaleListener.value
            : new System.Collections.Generic.List<IMotionTimeScaleListener>();
        listeners.Add(value);
        ReplaceMotionTimeScaleListener(listeners);
    }

    /// <summary>
    /// An absent listener leaves the list unchanged, yet the component is still replaced and
    /// observers still get an event.
    /// </summary>
    public void RemoveMotionTimeScaleListener(IMotionTimeScaleListener value, bool removeComponentWhenEmpty = true) {
        var listeners = motionTimeScaleListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveMotionTimeScaleListener();
        } else {
            ReplaceMotionTimeScaleListener(listeners);
        }
    }

    /// <summary>
    /// List of IMotionTimeScaleRemovedListener callbacks, stored and replaced like the lists above.
    /// </summary>
    public MotionTimeScaleRemovedListenerComponent motionTimeScaleRemovedListener { get { return (MotionTimeScaleRemovedListenerComponent)GetComponent(MotionComponentsLookup.MotionTimeScaleRemovedListener); } }
    public bool hasMotionTimeScaleRemovedListener { get { return HasComponent(MotionComponentsLookup.MotionTimeScaleRemovedListener); } }

    public void AddMotionTimeScaleRemovedListener(System.Collections.Generic.List<IMotionTimeScaleRemovedListener> newValue) {
        var index = MotionComponentsLookup.MotionTimeScaleRemovedListener;
        var component = (MotionTimeScaleRemovedListenerComponent)CreateComponent(index, typeof(MotionTimeScaleRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMotionTimeScaleRemovedListener(System.Collections.Generic.List<IMotionTimeScaleRemovedListener> newValue) {
        var index = MotionComponentsLookup.MotionTimeScaleRemovedListener;
        var component = (MotionTimeScaleRemovedListenerComponent)CreateComponent(index, typeof(MotionTimeScaleRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMotionTimeScaleRemovedListener() {
        RemoveComponent(MotionComponentsLookup.MotionTimeScaleRemovedListener);
    }

    /// <summary>
    /// Same append-then-replace flow; the order of registration is the order kept in the list.
    /// </summary>
    public void AddMotionTimeScaleRemovedListener(IMotionTimeScaleRemovedListener value) {
        var listeners = hasMotionTimeScaleRemovedListener
            ? motionTimeScaleRemovedListener.value
            : new System.Collections.Generic.List<IMotionTimeScaleRemovedListener>();
        listeners.Add(value);
        ReplaceMotionTimeScaleRemovedListener(listeners);
    }

    /// <summary>
    /// Last listener out removes the component by default; pass false to keep an empty list in
    /// place.
    /// </summary>
    public void RemoveMotionTimeScaleRemovedListener(IMotionTimeScaleRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = motionTimeScaleRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveMotionTimeScaleRemovedListener();
        } else {
            ReplaceMotionTimeScaleRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Holds a reference to another MotionEntity; setting it here touches only this entity, so the
    /// target's previousEntity link is not set by this method.
    /// </summary>
    public NextEntityComponent nextEntity { get { return (NextEntityComponent)GetComponent(MotionComponentsLookup.NextEntity); } }
    public bool hasNextEntity { get { return HasComponent(MotionComponentsLookup.NextEntity); } }

    /// <summary>
    /// Adding a next link leaves the linked entity's components untouched; a two-way link needs a
    /// matching AddPreviousEntity on the other entity.
    /// </summary>
    public void AddNextEntity(MotionEntity newValue) {
        var index = MotionComponentsLookup.NextEntity;
        var component = (NextEntityComponent)CreateComponent(index, typeof(NextEntityComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceNextEntity(MotionEntity newValue) {
        var index = MotionComponentsLookup.NextEntity;
        var component = (NextEntityComponent)CreateComponent(index, typeof(NextEntityComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveNextEntity() {
        RemoveComponent(MotionComponentsLookup.NextEntity);
    }

    /// <summary>
    /// Position is a Vector3 value stored in its own component, separate from relativePosition;
    /// neither is derived from the other here.
    /// </summary>
    public PositionComponent position { get { return (PositionComponent)GetComponent(MotionComponentsLookup.Position); } }
    public bool hasPosition { get { return HasComponent(MotionComponentsLookup.Position); } }

    public void AddPosition(UnityEngine.Vector3 newValue) {
        var index = MotionComponentsLookup.Position;
        var component = (PositionComponent)CreateComponent(index, typeof(PositionComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each move needs a replace, which raises a replaced event for the position index; writing
    /// position.value directly would skip that event.
    /// </summary>
    public void ReplacePosition(UnityEngine.Vector3 newValue) {
        var index = MotionComponentsLookup.Position;
        var component = (PositionComponent)CreateComponent(index, typeof(PositionComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePosition() {
        RemoveComponent(MotionComponentsLookup.Position);
    }

    /// <summary>
    /// Back-link to another MotionEntity, set independently of that entity's nextEntity component.
    /// </summary>
    public PreviousEntityComponent previousEntity { get { return (PreviousEntityComponent)GetComponent(MotionComponentsLookup.PreviousEntity); } }
    public bool hasPreviousEntity { get { return HasComponent(MotionComponentsLookup.PreviousEntity); } }

    public void AddPreviousEntity(MotionEntity newValue) {
        var index = MotionComponentsLookup.PreviousEntity;
        var component = (PreviousEntityComponent)CreateComponent(index, typeof(PreviousEntityComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePreviousEntity(MotionEntity newValue) {
        var index = MotionComponentsLookup.PreviousEntity;
        var component = (PreviousEntityComponent)CreateComponent(index, typeof(PreviousEntityComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePreviousEntity() {
        RemoveComponent(MotionComponentsLookup.PreviousEntity);
    }

    /// <summary>
    /// A second Vector3 kept apart from position; nothing in these methods converts between the
    /// two.
    /// </summary>
    public RelativePositionComponent relativePosition { get { return (RelativePositionComponent)GetComponent(MotionComponentsLookup.RelativePosition); } }
    public bool hasRelativePosition { get { return HasComponent(MotionComponentsLookup.RelativePosition); } }

    public void AddRelativePosition(UnityEngine.Vector3 newValue) {
        var index = MotionComponentsLookup.RelativePosition;
        var component = (RelativePositionComponent)CreateComponent(index, typeof(RelativePositionComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing copies the struct in and raises a replaced event for the relative-position index.
    /// </summary>
    public void ReplaceRelativePosition(UnityEngine.Vector3 newValue) {
        var index = MotionComponentsLookup.RelativePosition;
        var component = (RelativePositionComponent)CreateComponent(index, typeof(RelativePositionComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRelativePosition() {
        RemoveComponent(MotionComponentsLookup.RelativePosition);
    }

    /// <summary>
    /// Vector2 edge stored by value, the counterpart of leftEdge under its own index.
    /// </summary>
    public RightEdgeComponent rightEdge { get { return (RightEdgeComponent)GetComponent(MotionComponentsLookup.RightEdge); } }
    public bool hasRightEdge { get { return HasComponent(MotionComponentsLookup.RightEdge); } }

    public void AddRightEdge(UnityEngine.Vector2 newValue) {
        var index = MotionComponentsLookup.RightEdge;
        var component = (RightEdgeComponent)CreateComponent(index, typeof(RightEdgeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Updating the right edge needs this replace so observers of its index are told.
    /// </summary>
    public void ReplaceRightEdge(UnityEngine.Vector2 newValue) {
        var index = MotionComponentsLookup.RightEdge;
        var component = (RightEdgeComponent)CreateComponent(index, typeof(RightEdgeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRightEdge() {
        RemoveComponent(MotionComponentsLookup.RightEdge);
    }

    public SpeedEffectorComponent speedEffector { get { return (SpeedEffectorComponent)GetComponent(MotionComponentsLookup.SpeedEffector); } }
    public bool hasSpeedEffector { get { return HasComponent(MotionComponentsLookup.SpeedEffector); } }

    /// <summary>
    /// The speed effector component's field is named effector rather than value; only one effector
    /// fits per entity.
    /// </summary>
    public void AddSpeedEffector(ISpeedEffector newEffector) {
        var index = MotionComponentsLookup.SpeedEffector;
        var component = (SpeedEffectorComponent)CreateComponent(index, typeof(SpeedEffectorComponent));
        component.effector = newEffector;
        AddComponent(index, component);
    }

    /// <summary>
    /// Installs a different effector in place of the current one, or adds one if none exists.
    /// </summary>
    public void ReplaceSpeedEffector(ISpeedEffector newEffector) {
        var index = MotionComponentsLookup.SpeedEffector;
        var component = (SpeedEffectorComponent)CreateComponent(index, typeof(SpeedEffectorComponent));
        component.effector = newEffector;
        ReplaceComponent(index, component);
    }

    public void RemoveSpeedEffector() {
        RemoveComponent(MotionComponentsLookup.SpeedEffector);
    }

    public TimeScaleComponent timeScale { get { return (TimeScaleComponent)GetComponent(MotionComponentsLookup.TimeScale); } }
    public bool hasTimeScale { get { return HasComponent(MotionComponentsLookup.TimeScale); } }

    /// <summary>
    /// Stores any float as the time scale, with no clamping, so zero and negative values are kept
    /// as given.
    /// </summary>
    public void AddTimeScale(float newValue) {
        var index = MotionComponentsLookup.TimeScale;
        var component = (TimeScaleComponent)CreateComponent(index, typeof(TimeScaleComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Changing the time scale on an entity that already has one must use this method, which raises
    /// a replaced event for observers of the time-scale index.
    /// </summary>
    public void ReplaceTimeScale(float newValue) {
        var index = MotionComponentsLookup.TimeScale;
        var component = (TimeScaleComponent)CreateComponent(index, typeof(TimeScaleComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTimeScale() {
        RemoveComponent(MotionComponentsLookup.TimeScale);
    }

    /// <summary>
    /// Holds one IView reference; the view object itself is shared, not copied.
    /// </summary>
    public ViewComponent view { get { return (ViewComponent)GetComponent(MotionComponentsLookup.View); } }
    public bool hasView { get { return HasComponent(MotionComponentsLookup.View); } }

    /// <summary>
    /// Fails in the base entity if a view is already attached; ReplaceView handles both attached
    /// and missing cases.
    /// </summary>
    public void AddView(IView newValue) {
        var index = MotionComponentsLookup.View;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceView(IView newValue) {
        var index = MotionComponentsLookup.View;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the view component from this entity; the IView object it pointed to is not otherwise
    /// affected here.
    /// </summary>
    public void RemoveView() {
        RemoveComponent(MotionComponentsLookup.View);
    }
}
