public sealed partial class AbilityEntity {

    /// <summary>
    /// Registers one listener of the point-target-removed kind. It reuses the list held by the
    /// existing component if there is one, appends to it, and then writes the list back through
    /// Replace. Replace works whether or not the component is already on the entity, so the first
    /// and later registrations take the same path. Each call also raises the entity's
    /// component-replaced notification.
    /// </summary>
    public void AddAbilityPointTargetRemovedListener(IAbilityPointTargetRemovedListener value) {
        // When the component is present, the existing list instance is changed in place, so
        // anything already holding that list sees the new listener straight away. A fresh list is
        // created only for the first listener.
        var listeners = hasAbilityPointTargetRemovedListener
            ? abilityPointTargetRemovedListener.value
            : new System.Collections.Generic.List<IAbilityPointTargetRemovedListener>();
        // List.Add does not check for duplicates. Registering the same listener twice stores it
        // twice, and it will then need two removals before the list empties.
        listeners.Add(value);
        // The same list object is handed back, so the new component created by Replace carries the
        // very list the old one held. No copy of the listeners is made at any point.
        ReplaceAbilityPointTargetRemovedListener(listeners);
    }

    /// <summary>
    /// Unregisters one listener. Its precondition is that the listener component is present,
    /// because its value is read without a has-check first. List.Remove drops only the first
    /// matching entry and does nothing if the listener is not in the list. The flag decides whether
    /// an emptied list keeps its component.
    /// </summary>
    public void RemoveAbilityPointTargetRemovedListener(IAbilityPointTargetRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = abilityPointTargetRemovedListener.value;
        listeners.Remove(value);
        // For example, a list of [A, B] with B removed leaves a count of 1, so the component is
        // replaced and kept. Removing A after that leaves a count of 0, and the whole component is
        // removed when the flag is true. With the flag false, an empty list stays attached.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAbilityPointTargetRemovedListener();
        } else {
            // Replace is still called when entries remain, or when the caller asked to keep an
            // empty list. This makes the change raise a replaced notification even though only the
            // contents of the list changed.
            ReplaceAbilityPointTargetRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Marker property with no data: true means the component at the AbilityResult index is
    /// present. Reading it is a plain HasComponent check, and writing it adds or removes the
    /// component.
    /// </summary>
    public bool isAbilityResult {
        get { return HasComponent(AbilityComponentsLookup.AbilityResult); }
        set {
            // The guard turns repeated writes of the same value into no-ops. Without it, setting
            // true twice would call AddComponent on an index that is already taken, and setting
            // false twice would remove a component that is absent.
            if (value != isAbilityResult) {
                var index = AbilityComponentsLookup.AbilityResult;
                if (value) {
                    // A component instance is taken from the pool for this index when one is
                    // waiting there. Otherwise the abilityResultComponent member is used, so no
                    // new object is built for the flag.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : abilityResultComponent;

                    // AddComponent is reached only when the flag was false, so the index is known
                    // to be free at this point.
                    AddComponent(index, component);
                } else {
                    // RemoveComponent is reached only when the flag was true, so the component is
                    // known to be present.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// A separate marker from isAbilityResult, at its own lookup index. Setting one does not set or
    /// clear the other; each follows the same guard-then-pool pattern.
    /// </summary>
    public bool isAbilityResultDealDamage {
        get { return HasComponent(AbilityComponentsLookup.AbilityResultDealDamage); }
        set {
            if (value != isAbilityResultDealDamage) {
                var index = AbilityComponentsLookup.AbilityResultDealDamage;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : abilityResultDealDamageComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Typed accessor that casts whatever sits at the lookup index. Callers should check
    /// hasAnyAbilityPreparationListener first rather than rely on what GetComponent returns when
    /// the component is absent.
    /// </summary>
    public AnyAbilityPreparationListenerComponent anyAbilityPreparationListener { get { return (AnyAbilityPreparationListenerComponent)GetComponent(AbilityComponentsLookup.AnyAbilityPreparationListener); } }
    public bool hasAnyAbilityPreparationListener { get { return HasComponent(AbilityComponentsLookup.AnyAbilityPreparationListener); } }

    /// <summary>
    /// Attaches a whole listener list at once. Unlike the single-listener overload, this one
    /// expects the component to be absent, and it stores the caller's list by reference.
    /// </summary>
    public void AddAnyAbilityPreparationListener(System.Collections.Generic.List<IAnyAbilityPreparationListener> newValue) {
        var index = AbilityComponentsLookup.AnyAbilityPreparationListener;
        // CreateComponent may return a pooled instance that still holds values from earlier use.
        // That is why value is always assigned before the component is attached.
        var component = (AnyAbilityPreparationListenerComponent)CreateComponent(index, typeof(AnyAbilityPreparationListenerComponent));
        component.value = newValue;
        // AddComponent is for an entity that does not yet have this component. To overwrite an
        // existing one, use the Replace variant below.
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a new component carrying the given list. This is the method that both
    /// single-listener helpers funnel into.
    /// </summary>
    public void ReplaceAnyAbilityPreparationListener(System.Collections.Generic.List<IAnyAbilityPreparationListener> newValue) {
        var index = AbilityComponentsLookup.AnyAbilityPreparationListener;
        var component = (AnyAbilityPreparationListenerComponent)CreateComponent(index, typeof(AnyAbilityPreparationListenerComponent));
        component.value = newValue;
        // ReplaceComponent covers both cases: it adds the component when it is missing and
        // replaces it when present, so callers need no has-check first.
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Drops the component at this index. The listener list is not cleared; it simply stops being
    /// reachable through this entity.
    /// </summary>
    public void RemoveAnyAbilityPreparationListener() {
        RemoveComponent(AbilityComponentsLookup.AnyAbilityPreparationListener);
    }

    /// <summary>
    /// Same append-and-replace pattern as the other single-listener registrations, for preparation
    /// listeners. The first call creates the list and later calls extend it in place.
    /// </summary>
    public void AddAnyAbilityPreparationListener(IAnyAbilityPreparationListener value) {
        var listeners = hasAnyAbilityPreparationListener
            ? anyAbilityPreparationListener.value
            : new System.Collections.Generic.List<IAnyAbilityPreparationListener>();
        listeners.Add(value);
        ReplaceAnyAbilityPreparationListener(listeners);
    }

    /// <summary>
    /// Requires the preparation listener component to be present, since its value is read directly.
    /// Only the first matching entry is removed.
    /// </summary>
    public void RemoveAnyAbilityPreparationListener(IAnyAbilityPreparationListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyAbilityPreparationListener.value;
        listeners.Remove(value);
        // Both conditions must hold to drop the component: the caller allowed removal, and the
        // list is now empty.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyAbilityPreparationListener();
        } else {
            ReplaceAnyAbilityPreparationListener(listeners);
        }
    }

    /// <summary>
    /// Preparation-removed listeners live at their own index, separate from the preparation
    /// listeners above. A listener registered with one list is not in the other.
    /// </summary>
    public AnyAbilityPreparationRemovedListenerComponent anyAbilityPreparationRemovedListener { get { return (AnyAbilityPreparationRemovedListenerComponent)GetComponent(AbilityComponentsLookup.AnyAbilityPreparationRemovedListener); } }
    public bool hasAnyAbilityPreparationRemovedListener { get { return HasComponent(AbilityComponentsLookup.AnyAbilityPreparationRemovedListener); } }

    /// <summary>
    /// The list argument is stored as given, and the component must not already be present.
    /// </summary>
    public void AddAnyAbilityPreparationRemovedListener(System.Collections.Generic.List<IAnyAbilityPreparationRemovedListener> newValue) {
        var index = AbilityComponentsLookup.AnyAbilityPreparationRemovedListener;
        var component = (AnyAbilityPreparationRemovedListenerComponent)CreateComponent(index, typeof(AnyAbilityPreparationRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds or overwrites the preparation-removed listener component with the given list.
    /// </summary>
    public void ReplaceAnyAbilityPreparationRemovedListener(System.Collections.Generic.List<IAnyAbilityPreparationRemovedListener> newValue) {
        var index = AbilityComponentsLookup.AnyAbilityPreparationRemovedListener;
        var component = (AnyAbilityPreparationRemovedListenerComponent)CreateComponent(index, typeof(AnyAbilityPreparationRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyAbilityPreparationRemovedListener() {
        RemoveComponent(AbilityComponentsLookup.AnyAbilityPreparationRemovedListener);
    }

    /// <summary>
    /// Either reuses the list already attached or starts a new one, then appends. Duplicates are
    /// kept.
    /// </summary>
    public void AddAnyAbilityPreparationRemovedListener(IAnyAbilityPreparationRemovedListener value) {
        var listeners = hasAnyAbilityPreparationRemovedListener
            ? anyAbilityPreparationRemovedListener.value
            : new System.Collections.Generic.List<IAnyAbilityPreparationRemovedListener>();
        listeners.Add(value);
        ReplaceAnyAbilityPreparationRemovedListener(listeners);
    }

    /// <summary>
    /// Precondition: hasAnyAbilityPreparationRemovedListener is true. A listener that is not in the
    /// list leaves the count unchanged, but a replace still follows.
    /// </summary>
    public void RemoveAnyAbilityPreparationRemovedListener(IAnyAbilityPreparationRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyAbilityPreparationRemovedListener.value;
        listeners.Remove(value);
        // If removeComponentWhenEmpty is false, an empty list stays attached and the else branch
        // replaces it.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyAbilityPreparationRemovedListener();
        } else {
            ReplaceAnyAbilityPreparationRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Per-entity position listener list, stored at the AbilityPositionListener index.
    /// </summary>
    public AbilityPositionListenerComponent abilityPositionListener { get { return (AbilityPositionListenerComponent)GetComponent(AbilityComponentsLookup.AbilityPositionListener); } }
    public bool hasAbilityPositionListener { get { return HasComponent(AbilityComponentsLookup.AbilityPositionListener); } }

    /// <summary>
    /// Use this only when no position listener component is attached yet; otherwise use
    /// ReplaceAbilityPositionListener.
    /// </summary>
    public void AddAbilityPositionListener(System.Collections.Generic.List<IAbilityPositionListener> newValue) {
        var index = AbilityComponentsLookup.AbilityPositionListener;
        var component = (AbilityPositionListenerComponent)CreateComponent(index, typeof(AbilityPositionListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Shared sink for both the list and single-listener paths. It adds the component if it is
    /// absent.
    /// </summary>
    public void ReplaceAbilityPositionListener(System.Collections.Generic.List<IAbilityPositionListener> newValue) {
        var index = AbilityComponentsLookup.AbilityPositionListener;
        var component = (AbilityPositionListenerComponent)CreateComponent(index, typeof(AbilityPositionListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAbilityPositionListener() {
        RemoveComponent(AbilityComponentsLookup.AbilityPositionListener);
    }

    /// <summary>
    /// Registers a position listener. Two calls with listeners A and B on a bare entity give the
    /// list [A, B] held by one component.
    /// </summary>
    public void AddAbilityPositionListener(IAbilityPositionListener value) {
        var listeners = hasAbilityPositionListener
            ? abilityPositionListener.value
            : new System.Collections.Generic.List<IAbilityPositionListener>();
        listeners.Add(value);
        ReplaceAbilityPositionListener(listeners);
    }

    /// <summary>
    /// Reads the list without a has-check, so a position listener component must already be
    /// attached.
    /// </summary>
    public void RemoveAbilityPositionListener(IAbilityPositionListener value, bool removeComponentWhenEmpty = true) {
        var listeners = abilityPositionListener.value;
        listeners.Remove(value);
        // Example: the list [A] with A removed gives a count of 0, so the component is removed
        // when the flag keeps its default of true.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAbilityPositionListener();
        } else {
            ReplaceAbilityPositionListener(listeners);
        }
    }

    /// <summary>
    /// Preparation data holding a single CardType in its card field. hasAbilityPreparation reports
    /// whether it is set.
    /// </summary>
    public AbilityPreparationComponent abilityPreparation { get { return (AbilityPreparationComponent)GetComponent(AbilityComponentsLookup.AbilityPreparation); } }
    public bool hasAbilityPreparation { get { return HasComponent(AbilityComponentsLookup.AbilityPreparation); } }

    /// <summary>
    /// Adding fails if a preparation is already attached. ReplaceAbilityPreparation changes the
    /// card in either case.
    /// </summary>
    public void AddAbilityPreparation(CardType newCard) {
        var index = AbilityComponentsLookup.AbilityPreparation;
        var component = (AbilityPreparationComponent)CreateComponent(index, typeof(AbilityPreparationComponent));
        component.card = newCard;
        AddComponent(index, component);
    }

    /// <summary>
    /// Every call builds a fresh or pooled component and sets card on it, rather than editing the
    /// attached component in place, so the change goes through ReplaceComponent.
    /// </summary>
    public void ReplaceAbilityPreparation(CardType newCard) {
        var index = AbilityComponentsLookup.AbilityPreparation;
        var component = (AbilityPreparationComponent)CreateComponent(index, typeof(AbilityPreparationComponent));
        component.card = newCard;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the preparation component only. Any explosion or explosion-time components sit at
    /// other indices and stay attached.
    /// </summary>
    public void RemoveAbilityPreparation() {
        RemoveComponent(AbilityComponentsLookup.AbilityPreparation);
    }

    /// <summary>
    /// Explosion data carrying a string path and a float livingTime. Both fields are set together
    /// on each add or replace.
    /// </summary>
    public AbilityPreparationExplosionComponent abilityPreparationExplosion { get { return (AbilityPreparationExplosionComponent)GetComponent(AbilityComponentsLookup.AbilityPreparationExplosion); } }
    public bool hasAbilityPreparationExplosion { get { return HasComponent(AbilityComponentsLookup.AbilityPreparationExplosion); } }

    /// <summary>
    /// Both fields are written before AddComponent, so the component is complete by the time it
    /// joins the entity. Neither argument is checked for empty or negative values here.
    /// </summary>
    public void AddAbilityPreparationExplosion(string newPath, float newLivingTime) {
        var index = AbilityComponentsLookup.AbilityPreparationExplosion;
        var component = (AbilityPreparationExplosionComponent)CreateComponent(index, typeof(AbilityPreparationExplosionComponent));
        component.path = newPath;
        component.livingTime = newLivingTime;
        AddComponent(index, component);
    }

    /// <summary>
    /// Overwrites both path and livingTime in one replace. There is no way to change just one of
    /// them except by passing the old value for the other.
    /// </summary>
    public void ReplaceAbilityPreparationExplosion(string newPath, float newLivingTime) {
        var index = AbilityComponentsLookup.AbilityPreparationExplosion;
        var component = (AbilityPreparationExplosionComponent)CreateComponent(index, typeof(AbilityPreparationExplosionComponent));
        component.path = newPath;
        component.livingTime = newLivingTime;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes only the explosion data; the explosion-time value lives at its own index.
    /// </summary>
    public void RemoveAbilityPreparationExplosion() {
        RemoveComponent(AbilityComponentsLookup.AbilityPreparationExplosion);
    }

    /// <summary>
    /// Holds a single float value at its own lookup index, separate from the livingTime field of
    /// the explosion component.
    /// </summary>
    public AbilityPreparationExplosionTimeComponent abilityPreparationExplosionTime { get { return (AbilityPreparationExplosionTimeComponent)GetComponent(AbilityComponentsLookup.AbilityPreparationExplosionTime); } }
    public bool hasAbilityPreparationExplosionTime { get { return HasComponent(AbilityComponentsLookup.AbilityPreparationExplosionTime); } }

    /// <summary>
    /// The float is stored as given, with no clamping, and the component must not already be
    /// present.
    /// </summary>
    public void AddAbilityPreparationExplosionTime(float newValue) {
        var index = AbilityComponentsLookup.AbilityPreparationExplosionTime;
        var component = (AbilityPreparationExplosionTimeComponent)CreateComponent(index, typeof(AbilityPreparationExplosionTimeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds or overwrites the stored time in one call.
    /// </summary>
    public void ReplaceAbilityPreparationExplosionTime(float newValue) {
        var index = AbilityComponentsLookup.AbilityPreparationExplosionTime;
        var component = (AbilityPreparationExplosionTimeComponent)CreateComponent(index, typeof(AbilityPreparationExplosionTimeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAbilityPreparationExplosionTime() {
        RemoveComponent(AbilityComponentsLookup.AbilityPreparationExplosionTime);
    }

    /// <summary>
    /// Stores a value of the nested Type declared inside AbilityResultSuccessComponent. This is
    /// separate from the isAbilityResult marker.
    /// </summary>
    public AbilityResultSuccessComponent abilityResultSuccess { get { return (AbilityResultSuccessComponent)GetComponent(AbilityComponentsLookup.AbilityResultSuccess); } }
    public bool hasAbilityResultSuccess { get { return HasComponent(AbilityComponentsLookup.AbilityResultSuccess); } }

    /// <summary>
    /// The component must not yet be present; ReplaceAbilityResultSuccess covers both cases.
    /// </summary>
    public void AddAbilityResultSuccess(AbilityResultSuccessComponent.Type newValue) {
        var index = AbilityComponentsLookup.AbilityResultSuccess;
        var component = (AbilityResultSuccessComponent)CreateComponent(index, typeof(AbilityResultSuccessComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the stored Type value, or adds the component when it is missing.
    /// </summary>
    public void ReplaceAbilityResultSuccess(AbilityResultSuccessComponent.Type newValue) {
        var index = AbilityComponentsLookup.AbilityResultSuccess;
        var component = (AbilityResultSuccessComponent)CreateComponent(index, typeof(AbilityResultSuccessComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAbilityResultSuccess() {
        RemoveComponent(AbilityComponentsLookup.AbilityResultSuccess);
    }

    /// <summary>
    /// Listener list for result-success events, kept at the AnyAbilityResultSuccessListener index.
    /// </summary>
    public AnyAbilityResultSuccessListenerComponent anyAbilityResultSuccessListener { get { return (AnyAbilityResultSuccessListenerComponent)GetComponent(AbilityComponentsLookup.AnyAbilityResultSuccessListener); } }
    public bool hasAnyAbilityResultSuccessListener { get { return HasComponent(AbilityComponentsLookup.AnyAbilityResultSuccessListener); } }

    /// <summary>
    /// Stores the caller's list reference, so later changes to that list by the caller are seen
    /// through the component too.
    /// </summary>
    public void AddAnyAbilityResultSuccessListener(System.Collections.Generic.List<IAnyAbilityResultSuccessListener> newValue) {
        var index = AbilityComponentsLookup.AnyAbilityResultSuccessListener;
        var component = (AnyAbilityResultSuccessListenerComponent)CreateComponent(index, typeof(AnyAbilityResultSuccessListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Entry point for both single-listener helpers of the result-success kind.
    /// </summary>
    public void ReplaceAnyAbilityResultSuccessListener(System.Collections.Generic.List<IAnyAbilityResultSuccessListener> newValue) {
        var index = AbilityComponentsLookup.AnyAbilityResultSuccessListener;
        var component = (AnyAbilityResultSuccessListenerComponent)CreateComponent(index, typeof(AnyAbilityResultSuccessListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyAbilityResultSuccessListener() {
        RemoveComponent(AbilityComponentsLookup.AnyAbilityResultSuccessListener);
    }

    /// <summary>
    /// The same listener can be appended more than once; each copy is a separate entry in the list.
    /// </summary>
    public void AddAnyAbilityResultSuccessListener(IAnyAbilityResultSuccessListener value) {
        var listeners = hasAnyAbilityResultSuccessListener
            ? anyAbilityResultSuccessListener.value
            : new System.Collections.Generic.List<IAnyAbilityResultSuccessListener>();
        listeners.Add(value);
        ReplaceAnyAbilityResultSuccessListener(listeners);
    }

    /// <summary>
    /// Precondition: the result-success listener component is attached. Only the first occurrence
    /// of the listener is taken out.
    /// </summary>
    public void RemoveAnyAbilityResultSuccessListener(IAnyAbilityResultSuccessListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyAbilityResultSuccessListener.value;
        listeners.Remove(value);
        // Removal happens only when the list is empty and the caller did not pass false.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyAbilityResultSuccessListener();
        } else {
            ReplaceAnyAbilityResultSuccessListener(listeners);
        }
    }

    /// <summary>
    /// Holds a reference to another AbilityEntity as its value. The target entity is not copied,
    /// and nothing here checks that it is still alive.
    /// </summary>
    public AbilityTargetComponent abilityTarget { get { return (AbilityTargetComponent)GetComponent(AbilityComponentsLookup.AbilityTarget); } }
    public bool hasAbilityTarget { get { return HasComponent(AbilityComponentsLookup.AbilityTarget); } }

    /// <summary>
    /// Stores the given entity reference. A null argument is accepted without a check.
    /// </summary>
    public void AddAbilityTarget(AbilityEntity newValue) {
        var index = AbilityComponentsLookup.AbilityTarget;
        var component = (AbilityTargetComponent)CreateComponent(index, typeof(AbilityTargetComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Points the target at a different entity, or adds the target component when it is missing.
    /// </summary>
    public void ReplaceAbilityTarget(AbilityEntity newValue) {
        var index = AbilityComponentsLookup.AbilityTarget;
        var component = (AbilityTargetComponent)CreateComponent(index, typeof(AbilityTargetComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removing the target component leaves the previously referenced entity itself untouched.
    /// </summary>
    public void RemoveAbilityTarget() {
        RemoveComponent(AbilityComponentsLookup.AbilityTarget);
    }

    /// <summary>
    /// Listener list for time-remaining changes. Its removed-event counterpart is the separate
    /// index defined just below.
    /// </summary>
    public AbilityTimeRemainingListenerComponent abilityTimeRemainingListener { get { return (AbilityTimeRemainingListenerComponent)GetComponent(AbilityComponentsLookup.AbilityTimeRemainingListener); } }
    public bool hasAbilityTimeRemainingListener { get { return HasComponent(AbilityComponentsLookup.AbilityTimeRemainingListener); } }

    /// <summary>
    /// Attaches the given list; the component must be absent.
    /// </summary>
    public void AddAbilityTimeRemainingListener(System.Collections.Generic.List<IAbilityTimeRemainingListener> newValue) {
        var index = AbilityComponentsLookup.AbilityTimeRemainingListener;
        var component = (AbilityTimeRemainingListenerComponent)CreateComponent(index, typeof(AbilityTimeRemainingListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds or replaces the time-remaining listener component.
    /// </summary>
    public void ReplaceAbilityTimeRemainingListener(System.Collections.Generic.List<IAbilityTimeRemainingListener> newValue) {
        var index = AbilityComponentsLookup.AbilityTimeRemainingListener;
        var component = (AbilityTimeRemainingListenerComponent)CreateComponent(index, typeof(AbilityTimeRemainingListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAbilityTimeRemainingListener() {
        RemoveComponent(AbilityComponentsLookup.AbilityTimeRemainingListener);
    }

    /// <summary>
    /// Appends to the existing list or a new one, then replaces. After three distinct calls the
    /// list holds three entries.
    /// </summary>
    public void AddAbilityTimeRemainingListener(IAbilityTimeRemainingListener value) {
        var listeners = hasAbilityTimeRemainingListener
            ? abilityTimeRemainingListener.value
            : new System.Collections.Generic.List<IAbilityTimeRemainingListener>();
        listeners.Add(value);
        ReplaceAbilityTimeRemainingListener(listeners);
    }

    /// <summary>
    /// Reads the list without a has-check. Passing false for the flag keeps an empty list attached.
    /// </summary>
    public void RemoveAbilityTimeRemainingListener(IAbilityTimeRemainingListener value, bool removeComponentWhenEmpty = true) {
        var listeners = abilityTimeRemainingListener.value;
        listeners.Remove(value);
        // A count of zero with the default flag removes the component entirely, so
        // hasAbilityTimeRemainingListener then reads false.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAbilityTimeRemainingListener();
        } else {
            ReplaceAbilityTimeRemainingListener(listeners);
        }
    }

    /// <summary>
    /// Listeners for the removal of time-remaining, kept apart from the time-remaining change
    /// listeners.
    /// </summary>
    public AbilityTimeRemainingRemovedListenerComponent abilityTimeRemainingRemovedListener { get { return (AbilityTimeRemainingRemovedListenerComponent)GetComponent(AbilityComponentsLookup.AbilityTimeRemainingRemovedListener); } }
    public bool hasAbilityTimeRemainingRemovedListener { get { return HasComponent(AbilityComponentsLookup.AbilityTimeRemainingRemovedListener); } }

    /// <summary>
    /// The list is stored by reference; the component must not exist yet.
    /// </summary>
    public void AddAbilityTimeRemainingRemovedListener(System.Collections.Generic.List<IAbilityTimeRemainingRemovedListener> newValue) {
        var index = AbilityComponentsLookup.AbilityTimeRemainingRemovedListener;
        var component = (AbilityTimeRemainingRemovedListenerComponent)CreateComponent(index, typeof(AbilityTimeRemainingRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds or overwrites the time-remaining-removed listener component.
    /// </summary>
    public void ReplaceAbilityTimeRemainingRemovedListener(System.Collections.Generic.List<IAbilityTimeRemainingRemovedListener> newValue) {
        var index = AbilityComponentsLookup.AbilityTimeRemainingRemovedListener;
        var component = (AbilityTimeRemainingRemovedListenerComponent)CreateComponent(index, typeof(AbilityTimeRemainingRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAbilityTimeRemainingRemovedListener() {
        RemoveComponent(AbilityComponentsLookup.AbilityTimeRemainingRemovedListener);
    }

    /// <summary>
    /// First call creates the list; later calls extend that same instance in place.
    /// </summary>
    public void AddAbilityTimeRemainingRemovedListener(IAbilityTimeRemainingRemovedListener value) {
        var listeners = hasAbilityTimeRemainingRemovedListener
            ? abilityTimeRemainingRemovedListener.value
            : new System.Collections.Generic.List<IAbilityTimeRemainingRemovedListener>();
        listeners.Add(value);
        ReplaceAbilityTimeRemainingRemovedListener(listeners);
    }

    /// <summary>
    /// Precondition: the component is present. Removing a listener that was never added leaves the
    /// count as it was.
    /// </summary>
    public void RemoveAbilityTimeRemainingRemovedListener(IAbilityTimeRemainingRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = abilityTimeRemainingRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAbilityTimeRemainingRemovedListener();
        } else {
            ReplaceAbilityTimeRemainingRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Listener list for time-scale changes at its own index.
    /// </summary>
    public AbilityTimeScaleListenerComponent abilityTimeScaleListener { get { return (AbilityTimeScaleListenerComponent)GetComponent(AbilityComponentsLookup.AbilityTimeScaleListener); } }
    public bool hasAbilityTimeScaleListener { get { return HasComponent(AbilityComponentsLookup.AbilityTimeScaleListener); } }

    /// <summary>
    /// Attaches the list; it fails if a time-scale listener component already exists.
    /// </summary>
    public void AddAbilityTimeScaleListener(System.Collections.Generic.List<IAbilityTimeScaleListener> newValue) {
        var index = AbilityComponentsLookup.AbilityTimeScaleListener;
        var component = (AbilityTimeScaleListenerComponent)CreateComponent(index, typeof(AbilityTimeScaleListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds or replaces the time-scale listener component.
    /// </summary>
    public void ReplaceAbilityTimeScaleListener(System.Collections.Generic.List<IAbilityTimeScaleListener> newValue) {
        var index = AbilityComponentsLookup.AbilityTimeScaleListener;
        var component = (AbilityTimeScaleListenerComponent)CreateComponent(index, typeof(AbilityTimeScaleListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAbilityTimeScaleListener() {
        RemoveComponent(AbilityComponentsLookup.AbilityTimeScaleListener);
    }

    /// <summary>
    /// Append-then-replace registration for time-scale listeners.
    /// </summary>
    public void AddAbilityTimeScaleListener(IAbilityTimeScaleListener value) {
        var listeners = hasAbilityTimeScaleListener
            ? abilityTimeScaleListener.value
            : new System.Collections.Generic.List<IAbilityTimeScaleListener>();
        listeners.Add(value);
        ReplaceAbilityTimeScaleListener(listeners);
    }

    /// <summary>
    /// Expects the time-scale listener component to be attached before it is called.
    /// </summary>
    public void RemoveAbilityTimeScaleListener(IAbilityTimeScaleListener value, bool removeComponentWhenEmpty = true) {
        var listeners = abilityTimeScaleListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAbilityTimeScaleListener();
        } else {
            ReplaceAbilityTimeScaleListener(listeners);
        }
    }

    /// <summary>
    /// Time-scale removal listeners, kept apart from the time-scale change listeners.
    /// </summary>
    public AbilityTimeScaleRemovedListenerComponent abilityTimeScaleRemovedListener { get { return (AbilityTimeScaleRemovedListenerComponent)GetComponent(AbilityComponentsLookup.AbilityTimeScaleRemovedListener); } }
    public bool hasAbilityTimeScaleRemovedListener { get { return HasComponent(AbilityComponentsLookup.AbilityTimeScaleRemovedListener); } }

    /// <summary>
    /// Stores the given list; use this only while the component is absent.
    /// </summary>
    public void AddAbilityTimeScaleRemovedListener(System.Collections.Generic.List<IAbilityTimeScaleRemovedListener> newValue) {
        var index = AbilityComponentsLookup.AbilityTimeScaleRemovedListener;
        var component = (AbilityTimeScaleRemovedListenerComponent)CreateComponent(index, typeof(AbilityTimeScaleRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds or overwrites the time-scale-removed listener component.
    /// </summary>
    public void ReplaceAbilityTimeScaleRemovedListener(System.Collections.Generic.List<IAbilityTimeScaleRemovedListener> newValue) {
        var index = AbilityComponentsLookup.AbilityTimeScaleRemovedListener;
        var component = (AbilityTimeScaleRemovedListenerComponent)CreateComponent(index, typeof(AbilityTimeScaleRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAbilityTimeScaleRemovedListener() {
        RemoveComponent(AbilityComponentsLookup.AbilityTimeScaleRemovedListener);
    }

    /// <summary>
    /// Reuses or creates the list, then appends the listener.
    /// </summary>
    public void AddAbilityTimeScaleRemovedListener(IAbilityTimeScaleRemovedListener value) {
        var listeners = hasAbilityTimeScaleRemovedListener
            ? abilityTimeScaleRemovedListener.value
            : new System.Collections.Generic.List<IAbilityTimeScaleRemovedListener>();
        listeners.Add(value);
        ReplaceAbilityTimeScaleRemovedListener(listeners);
    }

    /// <summary>
    /// With two copies of the same listener registered, one call leaves one copy, and the component
    /// stays because the count is 1.
    /// </summary>
    public void RemoveAbilityTimeScaleRemovedListener(IAbilityTimeScaleRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = abilityTimeScaleRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAbilityTimeScaleRemovedListener();
        } else {
            ReplaceAbilityTimeScaleRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Trail data holding a CardType in its type field, the same enum type the preparation
    /// component uses for card.
    /// </summary>
    public AbilityTrailComponent abilityTrail { get { return (AbilityTrailComponent)GetComponent(AbilityComponentsLookup.AbilityTrail); } }
    public bool hasAbilityTrail { get { return HasComponent(AbilityComponentsLookup.AbilityTrail); } }

    /// <summary>
    /// Adds trail data; it must not already be present.
    /// </summary>
    public void AddAbilityTrail(CardType newType) {
        var index = AbilityComponentsLookup.AbilityTrail;
        var component = (AbilityTrailComponent)CreateComponent(index, typeof(AbilityTrailComponent));
        component.type = newType;
        AddComponent(index, component);
    }

    /// <summary>
    /// Changes the trail type through a replace, so observers of the component are notified.
    /// </summary>
    public void ReplaceAbilityTrail(CardType newType) {
        var index = AbilityComponentsLookup.AbilityTrail;
        var component = (AbilityTrailComponent)CreateComponent(index, typeof(AbilityTrailComponent));
        component.type = newType;
        ReplaceComponent(index, component);
    }

    public void RemoveAbilityTrail() {
        RemoveComponent(AbilityComponentsLookup.AbilityTrail);
    }

    public AbilityTrajectoryComponent abilityTrajectory { get { return (AbilityTrajectoryComponent)GetComponent(AbilityComponentsLookup.AbilityTrajectory); } }
    public bool hasAbilityTrajectory { get { return HasComponent(AbilityComponentsLookup.AbilityTrajectory); } }

    /// <summary>
    /// Stores the given ITrajectory by reference. The trajectory object itself is not examined or
    /// copied here.
    /// </summary>
    public void AddAbilityTrajectory(ITrajectory newValue) {
        var index = AbilityComponentsLookup.AbilityTrajectory;
        var component = (AbilityTrajectoryComponent)CreateComponent(index, typeof(AbilityTrajectoryComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the trajectory reference, or adds the component when it is missing.
    /// </summary>
    public void ReplaceAbilityTrajectory(ITrajectory newValue) {
        var index = AbilityComponentsLookup.AbilityTrajectory;
        var component = (AbilityTrajectoryComponent)CreateComponent(index, typeof(AbilityTrajectoryComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the trajectory component. The independent trajectory marker flags below are left as
    /// they are.
    /// </summary>
    public void RemoveAbilityTrajectory() {
        RemoveComponent(AbilityComponentsLookup.AbilityTrajectory);
    }

    /// <summary>
    /// Marker flag stored at its own index, using the same guard and pool-or-shared-instance logic
    /// as the other flags.
    /// </summary>
    public bool isAbilityTrajectoryHandlerStartPosition {
        get { return HasComponent(AbilityComponentsLookup.AbilityTrajectoryHandlerStartPosition); }
        set {
            if (value != isAbilityTrajectoryHandlerStartPosition) {
                var index = AbilityComponentsLookup.AbilityTrajectoryHandlerStartPosition;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // A pooled instance is preferred, with the
                    // abilityTrajectoryHandlerStartPositionComponent member as the fallback.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : abilityTrajectoryHandlerStartPositionComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Separate marker; it can be on or off regardless of the trajectory component's presence.
    /// </summary>
    public bool isAbilityTrajectoryLastCalculatePart {
        get { return HasComponent(AbilityComponentsLookup.AbilityTrajectoryLastCalculatePart); }
        set {
            if (value != isAbilityTrajectoryLastCalculatePart) {
                var index = AbilityComponentsLookup.AbilityTrajectoryLastCalculatePart;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // The pool is checked first, and abilityTrajectoryLastCalculatePartComponent
                    // is the fallback when the pool is empty.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : abilityTrajectoryLastCalculatePartComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Marker flag. Toggling it only adds or removes its own component and does not itself remove
    /// the entity.
    /// </summary>
    public bool isAbilityTrajectoryRemoveOnArrived {
        get { return HasComponent(AbilityComponentsLookup.AbilityTrajectoryRemoveOnArrived); }
        set {
            if (value != isAbilityTrajectoryRemoveOnArrived) {
                var index = AbilityComponentsLookup.AbilityTrajectoryRemoveOnArrived;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Same pool-first choice, falling back to
                    // abilityTrajectoryRemoveOnArrivedComponent.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : abilityTrajectoryRemoveOnArrivedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Trigger listener list at the AbilityTriggerListener index.
    /// </summary>
    public AbilityTriggerListenerComponent abilityTriggerListener { get { return (AbilityTriggerListenerComponent)GetComponent(AbilityComponentsLookup.AbilityTriggerListener); } }
    public bool hasAbilityTriggerListener { get { return HasComponent(AbilityComponentsLookup.AbilityTriggerListener); } }

    /// <summary>
    /// Attaches the list; it fails if the trigger listener component is already present.
    /// </summary>
    public void AddAbilityTriggerListener(System.Collections.Generic.List<IAbilityTriggerListener> newValue) {
        var index = AbilityComponentsLookup.AbilityTriggerListener;
        var component = (AbilityTriggerListenerComponent)CreateComponent(index, typeof(AbilityTriggerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds or replaces the trigger listener component.
    /// </summary>
    public void ReplaceAbilityTriggerListener(System.Collections.Generic.List<IAbilityTriggerListener> newValue) {
        var index = AbilityComponentsLookup.AbilityTriggerListener;
        var component = (AbilityTriggerListenerComponent)CreateComponent(index, typeof(AbilityTriggerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAbilityTriggerListener() {
        RemoveComponent(AbilityComponentsLookup.AbilityTriggerListener);
    }

    /// <summary>
    /// Registration through append-then-replace, so the first call also creates the component.
    /// </summary>
    public void AddAbilityTriggerListener(IAbilityTriggerListener value) {
        var listeners = hasAbilityTriggerListener
            ? abilityTriggerListener.value
            : new System.Collections.Generic.List<IAbilityTriggerListener>();
        listeners.Add(value);
        ReplaceAbilityTriggerListener(listeners);
    }

    /// <summary>
    /// Precondition: the trigger listener component is attached. Removing one of several listeners
    /// keeps the component.
    /// </summary>
    public void RemoveAbilityTriggerListener(IAbilityTriggerListener value, bool removeComponentWhenEmpty = true) {
        var listeners = abilityTriggerListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAbilityTriggerListener();
        } else {
            ReplaceAbilityTriggerListener(listeners);
        }
    }

    /// <summary>
    /// Holds one float value at the AbsorbingAmount index.
    /// </summary>
    public AbsorbingAmountComponent absorbingAmount { get { return (AbsorbingAmountComponent)GetComponent(AbilityComponentsLookup.AbsorbingAmount); } }
    public bool hasAbsorbingAmount { get { return HasComponent(AbilityComponentsLookup.AbsorbingAmount); } }

    /// <summary>
    /// Stores the amount as given, with no range check, so zero and negative values are accepted.
    /// </summary>
    public void AddAbsorbingAmount(float newValue) {
        var index = AbilityComponentsLookup.AbsorbingAmount;
        var component = (AbsorbingAmountComponent)CreateComponent(index, typeof(AbsorbingAmountComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Overwrites the amount or adds it. Each update goes through ReplaceComponent, so repeated
    /// changes each raise a replace.
    /// </summary>
    public void ReplaceAbsorbingAmount(float newValue) {
        var index = AbilityComponentsLookup.AbsorbingAmount;
        var component = (AbsorbingAmountComponent)CreateComponent(index, typeof(AbsorbingAmountComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAbsorbingAmount() {
        RemoveComponent(AbilityComponentsLookup.AbsorbingAmount);
    }

    /// <summary>
    /// Marker flag at the AbsorbingShieldElement index. It is independent of
    /// isAbsorbingTurboElement, so both can be true at once.
    /// </summary>
    public bool isAbsorbingShieldElement {
        get { return HasComponent(AbilityComponentsLookup.AbsorbingShieldElement); }
        set {
            if (value != isAbsorbingShieldElement) {
                var index = AbilityComponentsLookup.AbsorbingShieldElement;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Takes a pooled instance if one exists, otherwise the
                    // absorbingShieldElementComponent member.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : absorbingShieldElementComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Second absorbing marker at its own index. Writing the current value again does nothing
    /// because of the guard.
    /// </summary>
    public bool isAbsorbingTurboElement {
        get { return HasComponent(AbilityComponentsLookup.AbsorbingTurboElement); }
        set {
            if (value != isAbsorbingTurboElement) {
                var index = AbilityComponentsLookup.AbsorbingTurboElement;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Pool first, then the absorbingTurboElementComponent member, the same as
                    // every flag setter here.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : absorbingTurboElementComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
