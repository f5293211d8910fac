/*
 * Typed accessors on AbilityEntity for a set of listener-list components and for AbilityHandler,
 * each bound to its index in AbilityComponentsLookup. Every block has the same shape: a getter
 * that casts the stored component, a has-check, Add and Replace that fill an instance from
 * CreateComponent with the new value, and Remove. Listener blocks add helpers for one listener
 * that edit the stored list in place and then call Replace, so the entity's groups and observers
 * hear of the change. AbilityHandler links ability entities to each other; BeaconMarkSystem points
 * a beacon and its mark at each other with it.
 */
using System.Collections.Generic;
using UnityEngine;

public sealed partial class AbilityEntity {

    /// <summary>
    /// Casts whatever GetComponent returns for this index; Entitas throws when the component is
    /// missing, so check hasAbilityAbilityHandlerRemovedListener first.
    /// </summary>
    public AbilityAbilityHandlerRemovedListenerComponent abilityAbilityHandlerRemovedListener { get { return (AbilityAbilityHandlerRemovedListenerComponent)GetComponent(AbilityComponentsLookup.AbilityAbilityHandlerRemovedListener); } }
    /// <summary>
    /// Tests the lookup index only, so it is true even when the stored list is empty or null.
    /// </summary>
    public bool hasAbilityAbilityHandlerRemovedListener { get { return HasComponent(AbilityComponentsLookup.AbilityAbilityHandlerRemovedListener); } }

    /// <summary>
    /// Entitas AddComponent throws if the entity already has this component; use Replace or the
    /// single-listener overload when one may already be present.
    /// </summary>
    public void AddAbilityAbilityHandlerRemovedListener(List<IAbilityAbilityHandlerRemovedListener> newValue) {
        var index = AbilityComponentsLookup.AbilityAbilityHandlerRemovedListener;
        // CreateComponent can hand back a pooled instance that still points at an earlier list,
        // which is why value is assigned before the component is attached.
        var component = (AbilityAbilityHandlerRemovedListenerComponent)CreateComponent(index, typeof(AbilityAbilityHandlerRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace adds the component when it is absent and otherwise swaps in the new instance, so
    /// callers need no has-check.
    /// </summary>
    public void ReplaceAbilityAbilityHandlerRemovedListener(List<IAbilityAbilityHandlerRemovedListener> newValue) {
        var index = AbilityComponentsLookup.AbilityAbilityHandlerRemovedListener;
        var component = (AbilityAbilityHandlerRemovedListenerComponent)CreateComponent(index, typeof(AbilityAbilityHandlerRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Entitas throws if the component is absent; the single-listener Remove below calls this only
    /// when its list has just become empty.
    /// </summary>
    public void RemoveAbilityAbilityHandlerRemovedListener() {
        RemoveComponent(AbilityComponentsLookup.AbilityAbilityHandlerRemovedListener);
    }

    public void AddAbilityAbilityHandlerRemovedListener(IAbilityAbilityHandlerRemovedListener value) {
        // The existing list is reused and edited in place; the Replace call afterwards is what
        // makes the entity raise its replaced event.
        var listeners = hasAbilityAbilityHandlerRemovedListener
            ? abilityAbilityHandlerRemovedListener.value
            : new System.Collections.Generic.List<IAbilityAbilityHandlerRemovedListener>();
        // There is no duplicate check: adding the same listener twice leaves two entries, and one
        // Remove call takes out only the first.
        listeners.Add(value);
        ReplaceAbilityAbilityHandlerRemovedListener(listeners);
    }

    public void RemoveAbilityAbilityHandlerRemovedListener(IAbilityAbilityHandlerRemovedListener value, bool removeComponentWhenEmpty = true) {
        // There is no has-check here, so calling this on an entity without the component throws
        // inside the getter.
        var listeners = abilityAbilityHandlerRemovedListener.value;
        listeners.Remove(value);
        // Example: with listeners [A, B], removing A stores [B]; removing B then empties the list
        // and removes the component, unless removeComponentWhenEmpty is false, which keeps an
        // empty list.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAbilityAbilityHandlerRemovedListener();
        } else {
            ReplaceAbilityAbilityHandlerRemovedListener(listeners);
        }
    }

    public AbilityAbilityTargetListenerComponent abilityAbilityTargetListener { get { return (AbilityAbilityTargetListenerComponent)GetComponent(AbilityComponentsLookup.AbilityAbilityTargetListener); } }
    public bool hasAbilityAbilityTargetListener { get { return HasComponent(AbilityComponentsLookup.AbilityAbilityTargetListener); } }

    /// <summary>
    /// Keeps the given list by reference, so later edits the caller makes to that list show up on
    /// the entity without any event.
    /// </summary>
    public void AddAbilityAbilityTargetListener(List<IAbilityAbilityTargetListener> newValue) {
        var index = AbilityComponentsLookup.AbilityAbilityTargetListener;
        var component = (AbilityAbilityTargetListenerComponent)CreateComponent(index, typeof(AbilityAbilityTargetListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAbilityAbilityTargetListener(List<IAbilityAbilityTargetListener> newValue) {
        var index = AbilityComponentsLookup.AbilityAbilityTargetListener;
        var component = (AbilityAbilityTargetListenerComponent)CreateComponent(index, typeof(AbilityAbilityTargetListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAbilityAbilityTargetListener() {
        RemoveComponent(AbilityComponentsLookup.AbilityAbilityTargetListener);
    }

    public void AddAbilityAbilityTargetListener(IAbilityAbilityTargetListener value) {
        // For the first listener a new List is made here, so this overload also creates the
        // component; later calls extend the same list.
        var listeners = hasAbilityAbilityTargetListener
            ? abilityAbilityTargetListener.value
            : new System.Collections.Generic.List<IAbilityAbilityTargetListener>();
        listeners.Add(value);
        ReplaceAbilityAbilityTargetListener(listeners);
    }

    public void RemoveAbilityAbilityTargetListener(IAbilityAbilityTargetListener value, bool removeComponentWhenEmpty = true) {
        var listeners = abilityAbilityTargetListener.value;
        // Remove matches by Equals; a listener that was never added leaves the list as it was, yet
        // Replace still runs and raises the replaced event.
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAbilityAbilityTargetListener();
        } else {
            ReplaceAbilityAbilityTargetListener(listeners);
        }
    }

    public AbilityAnyCardListenerComponent abilityAnyCardListener { get { return (AbilityAnyCardListenerComponent)GetComponent(AbilityComponentsLookup.AbilityAnyCardListener); } }
    public bool hasAbilityAnyCardListener { get { return HasComponent(AbilityComponentsLookup.AbilityAnyCardListener); } }

    /// <summary>
    /// Passing null stores null, and hasAbilityAnyCardListener is still true; the single-listener
    /// Add would then call List.Add on null and throw.
    /// </summary>
    public void AddAbilityAnyCardListener(List<IAbilityAnyCardListener> newValue) {
        var index = AbilityComponentsLookup.AbilityAnyCardListener;
        var component = (AbilityAnyCardListenerComponent)CreateComponent(index, typeof(AbilityAnyCardListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAbilityAnyCardListener(List<IAbilityAnyCardListener> newValue) {
        var index = AbilityComponentsLookup.AbilityAnyCardListener;
        var component = (AbilityAnyCardListenerComponent)CreateComponent(index, typeof(AbilityAnyCardListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAbilityAnyCardListener() {
        RemoveComponent(AbilityComponentsLookup.AbilityAnyCardListener);
    }

    public void AddAbilityAnyCardListener(IAbilityAnyCardListener value) {
        // Reads the list through the getter only after the has-check, so this is the overload to
        // use when the component may be missing.
        var listeners = hasAbilityAnyCardListener
            ? abilityAnyCardListener.value
            : new System.Collections.Generic.List<IAbilityAnyCardListener>();
        listeners.Add(value);
        ReplaceAbilityAnyCardListener(listeners);
    }

    public void RemoveAbilityAnyCardListener(IAbilityAnyCardListener value, bool removeComponentWhenEmpty = true) {
        var listeners = abilityAnyCardListener.value;
        listeners.Remove(value);
        // Passing false keeps the component with an empty list, so hasAbilityAnyCardListener stays
        // true and later Adds reuse that list.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAbilityAnyCardListener();
        } else {
            ReplaceAbilityAnyCardListener(listeners);
        }
    }

    /// <summary>
    /// Assigning to the returned component's value field changes the list without any event, unlike
    /// Replace.
    /// </summary>
    public AbilityAnyCardRemovedListenerComponent abilityAnyCardRemovedListener { get { return (AbilityAnyCardRemovedListenerComponent)GetComponent(AbilityComponentsLookup.AbilityAnyCardRemovedListener); } }
    public bool hasAbilityAnyCardRemovedListener { get { return HasComponent(AbilityComponentsLookup.AbilityAnyCardRemovedListener); } }

    public void AddAbilityAnyCardRemovedListener(List<IAbilityAnyCardRemovedListener> newValue) {
        var index = AbilityComponentsLookup.AbilityAnyCardRemovedListener;
        var component = (AbilityAnyCardRemovedListenerComponent)CreateComponent(index, typeof(AbilityAnyCardRemovedListenerComponent));
        component.value = newValue;
        // AddComponent updates every group whose matcher involves this component, so systems that
        // collect on it see the entity at once.
        AddComponent(index, component);
    }

    public void ReplaceAbilityAnyCardRemovedListener(List<IAbilityAnyCardRemovedListener> newValue) {
        var index = AbilityComponentsLookup.AbilityAnyCardRemovedListener;
        var component = (AbilityAnyCardRemovedListenerComponent)CreateComponent(index, typeof(AbilityAnyCardRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAbilityAnyCardRemovedListener() {
        RemoveComponent(AbilityComponentsLookup.AbilityAnyCardRemovedListener);
    }

    public void AddAbilityAnyCardRemovedListener(IAbilityAnyCardRemovedListener value) {
        // The list taken here is the one already stored; it is edited in place, and Replace below
        // still attaches a new component object that holds the same list.
        var listeners = hasAbilityAnyCardRemovedListener
            ? abilityAnyCardRemovedListener.value
            : new System.Collections.Generic.List<IAbilityAnyCardRemovedListener>();
        listeners.Add(value);
        ReplaceAbilityAnyCardRemovedListener(listeners);
    }

    public void RemoveAbilityAnyCardRemovedListener(IAbilityAnyCardRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = abilityAnyCardRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAbilityAnyCardRemovedListener();
        } else {
            ReplaceAbilityAnyCardRemovedListener(listeners);
        }
    }

    public AbilityAnyTargetListenerComponent abilityAnyTargetListener { get { return (AbilityAnyTargetListenerComponent)GetComponent(AbilityComponentsLookup.AbilityAnyTargetListener); } }
    public bool hasAbilityAnyTargetListener { get { return HasComponent(AbilityComponentsLookup.AbilityAnyTargetListener); } }

    /// <summary>
    /// Use this when the entity cannot already have the component; when one may be present, Replace
    /// covers both cases.
    /// </summary>
    public void AddAbilityAnyTargetListener(List<IAbilityAnyTargetListener> newValue) {
        var index = AbilityComponentsLookup.AbilityAnyTargetListener;
        var component = (AbilityAnyTargetListenerComponent)CreateComponent(index, typeof(AbilityAnyTargetListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// The previous component object goes back to the pool still pointing at its old list until
    /// CreateComponent hands it out again and value is reassigned.
    /// </summary>
    public void ReplaceAbilityAnyTargetListener(List<IAbilityAnyTargetListener> newValue) {
        var index = AbilityComponentsLookup.AbilityAnyTargetListener;
        var component = (AbilityAnyTargetListenerComponent)CreateComponent(index, typeof(AbilityAnyTargetListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAbilityAnyTargetListener() {
        RemoveComponent(AbilityComponentsLookup.AbilityAnyTargetListener);
    }

    public void AddAbilityAnyTargetListener(IAbilityAnyTargetListener value) {
        var listeners = hasAbilityAnyTargetListener
            ? abilityAnyTargetListener.value
            : new System.Collections.Generic.List<IAbilityAnyTargetListener>();
        listeners.Add(value);
        ReplaceAbilityAnyTargetListener(listeners);
    }

    public void RemoveAbilityAnyTargetListener(IAbilityAnyTargetListener value, bool removeComponentWhenEmpty = true) {
        // Throws when the component is missing, because the getter is read before any check.
        var listeners = abilityAnyTargetListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAbilityAnyTargetListener();
        } else {
            ReplaceAbilityAnyTargetListener(listeners);
        }
    }

    public AbilityAnyTargetRemovedListenerComponent abilityAnyTargetRemovedListener { get { return (AbilityAnyTargetRemovedListenerComponent)GetComponent(AbilityComponentsLookup.AbilityAnyTargetRemovedListener); } }
    public bool hasAbilityAnyTargetRemovedListener { get { return HasComponent(AbilityComponentsLookup.AbilityAnyTargetRemovedListener); } }

    /// <summary>
    /// Stores the list reference as given, so the entity and the caller then share it.
    /// </summary>
    public void AddAbilityAnyTargetRemovedListener(List<IAbilityAnyTargetRemovedListener> newValue) {
        var index = AbilityComponentsLookup.AbilityAnyTargetRemovedListener;
        var component = (AbilityAnyTargetRemovedListenerComponent)CreateComponent(index, typeof(AbilityAnyTargetRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAbilityAnyTargetRemovedListener(List<IAbilityAnyTargetRemovedListener> newValue) {
        var index = AbilityComponentsLookup.AbilityAnyTargetRemovedListener;
        var component = (AbilityAnyTargetRemovedListenerComponent)CreateComponent(index, typeof(AbilityAnyTargetRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAbilityAnyTargetRemovedListener() {
        RemoveComponent(AbilityComponentsLookup.AbilityAnyTargetRemovedListener);
    }

    public void AddAbilityAnyTargetRemovedListener(IAbilityAnyTargetRemovedListener value) {
        // Two calls with the same listener leave it in the list twice.
        var listeners = hasAbilityAnyTargetRemovedListener
            ? abilityAnyTargetRemovedListener.value
            : new System.Collections.Generic.List<IAbilityAnyTargetRemovedListener>();
        listeners.Add(value);
        ReplaceAbilityAnyTargetRemovedListener(listeners);
    }

    public void RemoveAbilityAnyTargetRemovedListener(IAbilityAnyTargetRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = abilityAnyTargetRemovedListener.value;
        listeners.Remove(value);
        // Example: with [A] only, removing A empties the list and removes the component; with [A,
        // A], the first call leaves [A] and keeps the component.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAbilityAnyTargetRemovedListener();
        } else {
            ReplaceAbilityAnyTargetRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Reading this while hasAbilityGhostListener is false makes Entitas throw.
    /// </summary>
    public AbilityGhostListenerComponent abilityGhostListener { get { return (AbilityGhostListenerComponent)GetComponent(AbilityComponentsLookup.AbilityGhostListener); } }
    public bool hasAbilityGhostListener { get { return HasComponent(AbilityComponentsLookup.AbilityGhostListener); } }

    public void AddAbilityGhostListener(List<IAbilityGhostListener> newValue) {
        var index = AbilityComponentsLookup.AbilityGhostListener;
        var component = (AbilityGhostListenerComponent)CreateComponent(index, typeof(AbilityGhostListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAbilityGhostListener(List<IAbilityGhostListener> newValue) {
        var index = AbilityComponentsLookup.AbilityGhostListener;
        var component = (AbilityGhostListenerComponent)CreateComponent(index, typeof(AbilityGhostListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the whole component, with every listener in it, at once; use the single-listener
    /// overload to take out just one.
    /// </summary>
    public void RemoveAbilityGhostListener() {
        RemoveComponent(AbilityComponentsLookup.AbilityGhostListener);
    }

    public void AddAbilityGhostListener(IAbilityGhostListener value) {
        var listeners = hasAbilityGhostListener
            ? abilityGhostListener.value
            : new System.Collections.Generic.List<IAbilityGhostListener>();
        // Replace follows instead of Add, so the call works whether or not the component existed
        // before it.
        listeners.Add(value);
        ReplaceAbilityGhostListener(listeners);
    }

    public void RemoveAbilityGhostListener(IAbilityGhostListener value, bool removeComponentWhenEmpty = true) {
        var listeners = abilityGhostListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAbilityGhostListener();
        } else {
            ReplaceAbilityGhostListener(listeners);
        }
    }

    public AbilityGhostRemovedListenerComponent abilityGhostRemovedListener { get { return (AbilityGhostRemovedListenerComponent)GetComponent(AbilityComponentsLookup.AbilityGhostRemovedListener); } }
    public bool hasAbilityGhostRemovedListener { get { return HasComponent(AbilityComponentsLookup.AbilityGhostRemovedListener); } }

    /// <summary>
    /// Throws if a listener list is already on the entity, so a second registration must go through
    /// Replace or the single-listener Add.
    /// </summary>
    public void AddAbilityGhostRemovedListener(List<IAbilityGhostRemovedListener> newValue) {
        var index = AbilityComponentsLookup.AbilityGhostRemovedListener;
        var component = (AbilityGhostRemovedListenerComponent)CreateComponent(index, typeof(AbilityGhostRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAbilityGhostRemovedListener(List<IAbilityGhostRemovedListener> newValue) {
        var index = AbilityComponentsLookup.AbilityGhostRemovedListener;
        var component = (AbilityGhostRemovedListenerComponent)CreateComponent(index, typeof(AbilityGhostRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAbilityGhostRemovedListener() {
        RemoveComponent(AbilityComponentsLookup.AbilityGhostRemovedListener);
    }

    public void AddAbilityGhostRemovedListener(IAbilityGhostRemovedListener value) {
        var listeners = hasAbilityGhostRemovedListener
            ? abilityGhostRemovedListener.value
            : new System.Collections.Generic.List<IAbilityGhostRemovedListener>();
        listeners.Add(value);
        ReplaceAbilityGhostRemovedListener(listeners);
    }

    public void RemoveAbilityGhostRemovedListener(IAbilityGhostRemovedListener value, bool removeComponentWhenEmpty = true) {
        // The list is fetched without a has-check, so this needs at least one earlier Add.
        var listeners = abilityGhostRemovedListener.value;
        listeners.Remove(value);
        // The component is removed only when the caller allows it and no listener is left;
        // otherwise the edited list is stored again through Replace.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAbilityGhostRemovedListener();
        } else {
            ReplaceAbilityGhostRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Points at another ability entity; BeaconMarkSystem sets it both ways, so a beacon and its
    /// mark can each reach the other.
    /// </summary>
    public AbilityHandlerComponent abilityHandler { get { return (AbilityHandlerComponent)GetComponent(AbilityComponentsLookup.AbilityHandler); } }
    public bool hasAbilityHandler { get { return HasComponent(AbilityComponentsLookup.AbilityHandler); } }

    /// <summary>
    /// Throws if the entity already has an AbilityHandler, so Add can link an entity only once;
    /// Replace changes an existing link.
    /// </summary>
    public void AddAbilityHandler(AbilityEntity newValue) {
        var index = AbilityComponentsLookup.AbilityHandler;
        // Only the entity reference is stored; none of the handler's components are copied.
        var component = (AbilityHandlerComponent)CreateComponent(index, typeof(AbilityHandlerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAbilityHandler(AbilityEntity newValue) {
        var index = AbilityComponentsLookup.AbilityHandler;
        var component = (AbilityHandlerComponent)CreateComponent(index, typeof(AbilityHandlerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws when no handler is set; check hasAbilityHandler first.
    /// </summary>
    public void RemoveAbilityHandler() {
        RemoveComponent(AbilityComponentsLookup.AbilityHandler);
    }

    public AbilityHandlerRemovedListenerComponent abilityHandlerRemovedListener { get { return (AbilityHandlerRemovedListenerComponent)GetComponent(AbilityComponentsLookup.AbilityHandlerRemovedListener); } }
    public bool hasAbilityHandlerRemovedListener { get { return HasComponent(AbilityComponentsLookup.AbilityHandlerRemovedListener); } }

    /// <summary>
    /// Seeds the component with a list built by the caller, which may already hold several
    /// listeners; nothing checks it for duplicates or nulls.
    /// </summary>
    public void AddAbilityHandlerRemovedListener(List<IAbilityHandlerRemovedListener> newValue) {
        var index = AbilityComponentsLookup.AbilityHandlerRemovedListener;
        var component = (AbilityHandlerRemovedListenerComponent)CreateComponent(index, typeof(AbilityHandlerRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAbilityHandlerRemovedListener(List<IAbilityHandlerRemovedListener> newValue) {
        var index = AbilityComponentsLookup.AbilityHandlerRemovedListener;
        var component = (AbilityHandlerRemovedListenerComponent)CreateComponent(index, typeof(AbilityHandlerRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAbilityHandlerRemovedListener() {
        RemoveComponent(AbilityComponentsLookup.AbilityHandlerRemovedListener);
    }

    public void AddAbilityHandlerRemovedListener(IAbilityHandlerRemovedListener value) {
        // The first listener creates both the list and the component; for example, on an entity
        // without it, Add(A) leaves [A] and hasAbilityHandlerRemovedListener true.
        var listeners = hasAbilityHandlerRemovedListener
            ? abilityHandlerRemovedListener.value
            : new System.Collections.Generic.List<IAbilityHandlerRemovedListener>();
        listeners.Add(value);
        ReplaceAbilityHandlerRemovedListener(listeners);
    }

    public void RemoveAbilityHandlerRemovedListener(IAbilityHandlerRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = abilityHandlerRemovedListener.value;
        listeners.Remove(value);
        // The default of true removes the component when the last listener goes; pass false to
        // keep the empty list for reuse.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAbilityHandlerRemovedListener();
        } else {
            ReplaceAbilityHandlerRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Each read does an index lookup and a cast; keep the result in a local variable when using it
    /// several times.
    /// </summary>
    public AbilityHitListenerComponent abilityHitListener { get { return (AbilityHitListenerComponent)GetComponent(AbilityComponentsLookup.AbilityHitListener); } }
    public bool hasAbilityHitListener { get { return HasComponent(AbilityComponentsLookup.AbilityHitListener); } }

    /// <summary>
    /// Add raises the entity's component-added event, which is what moves the entity into groups
    /// that match on this listener component.
    /// </summary>
    public void AddAbilityHitListener(List<IAbilityHitListener> newValue) {
        var index = AbilityComponentsLookup.AbilityHitListener;
        var component = (AbilityHitListenerComponent)CreateComponent(index, typeof(AbilityHitListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAbilityHitListener(List<IAbilityHitListener> newValue) {
        var index = AbilityComponentsLookup.AbilityHitListener;
        var component = (AbilityHitListenerComponent)CreateComponent(index, typeof(AbilityHitListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAbilityHitListener() {
        RemoveComponent(AbilityComponentsLookup.AbilityHitListener);
    }

    public void AddAbilityHitListener(IAbilityHitListener value) {
        var listeners = hasAbilityHitListener
            ? abilityHitListener.value
            : new System.Collections.Generic.List<IAbilityHitListener>();
        // Calls List.Add on the stored list; if a caller stored null through the list overload,
        // this throws.
        listeners.Add(value);
        ReplaceAbilityHitListener(listeners);
    }

    public void RemoveAbilityHitListener(IAbilityHitListener value, bool removeComponentWhenEmpty = true) {
        var listeners = abilityHitListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAbilityHitListener();
        } else {
            ReplaceAbilityHitListener(listeners);
        }
    }

    public AbilityLevelListenerComponent abilityLevelListener { get { return (AbilityLevelListenerComponent)GetComponent(AbilityComponentsLookup.AbilityLevelListener); } }
    public bool hasAbilityLevelListener { get { return HasComponent(AbilityComponentsLookup.AbilityLevelListener); } }

    /// <summary>
    /// The list passed in becomes the stored value, so keeping it elsewhere and editing it changes
    /// the entity's listeners without any event.
    /// </summary>
    public void AddAbilityLevelListener(List<IAbilityLevelListener> newValue) {
        var index = AbilityComponentsLookup.AbilityLevelListener;
        var component = (AbilityLevelListenerComponent)CreateComponent(index, typeof(AbilityLevelListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAbilityLevelListener(List<IAbilityLevelListener> newValue) {
        var index = AbilityComponentsLookup.AbilityLevelListener;
        var component = (AbilityLevelListenerComponent)CreateComponent(index, typeof(AbilityLevelListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAbilityLevelListener() {
        RemoveComponent(AbilityComponentsLookup.AbilityLevelListener);
    }

    public void AddAbilityLevelListener(IAbilityLevelListener value) {
        // Uses the existing list or a new one; either way the call ends in Replace, so this
        // overload never throws over the component's presence.
        var listeners = hasAbilityLevelListener
            ? abilityLevelListener.value
            : new System.Collections.Generic.List<IAbilityLevelListener>();
        listeners.Add(value);
        ReplaceAbilityLevelListener(listeners);
    }

    public void RemoveAbilityLevelListener(IAbilityLevelListener value, bool removeComponentWhenEmpty = true) {
        var listeners = abilityLevelListener.value;
        // List.Remove drops only the first match; for example, [A, B, A] becomes [B, A] after
        // removing A.
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAbilityLevelListener();
        } else {
            ReplaceAbilityLevelListener(listeners);
        }
    }

    public AbilityLevelRemovedListenerComponent abilityLevelRemovedListener { get { return (AbilityLevelRemovedListenerComponent)GetComponent(AbilityComponentsLookup.AbilityLevelRemovedListener); } }
    /// <summary>
    /// Still true after the last listener was removed with removeComponentWhenEmpty set to false.
    /// </summary>
    public bool hasAbilityLevelRemovedListener { get { return HasComponent(AbilityComponentsLookup.AbilityLevelRemovedListener); } }

    public void AddAbilityLevelRemovedListener(List<IAbilityLevelRemovedListener> newValue) {
        var index = AbilityComponentsLookup.AbilityLevelRemovedListener;
        var component = (AbilityLevelRemovedListenerComponent)CreateComponent(index, typeof(AbilityLevelRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Works whether or not the component is present: when absent it is added, and when present it
    /// is swapped for the new pooled instance.
    /// </summary>
    public void ReplaceAbilityLevelRemovedListener(List<IAbilityLevelRemovedListener> newValue) {
        var index = AbilityComponentsLookup.AbilityLevelRemovedListener;
        var component = (AbilityLevelRemovedListenerComponent)CreateComponent(index, typeof(AbilityLevelRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAbilityLevelRemovedListener() {
        RemoveComponent(AbilityComponentsLookup.AbilityLevelRemovedListener);
    }

    public void AddAbilityLevelRemovedListener(IAbilityLevelRemovedListener value) {
        var listeners = hasAbilityLevelRemovedListener
            ? abilityLevelRemovedListener.value
            : new System.Collections.Generic.List<IAbilityLevelRemovedListener>();
        listeners.Add(value);
        ReplaceAbilityLevelRemovedListener(listeners);
    }

    public void RemoveAbilityLevelRemovedListener(IAbilityLevelRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = abilityLevelRemovedListener.value;
        // Removing a listener that is not in the list is not an error; the list stays the same and
        // is stored again.
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAbilityLevelRemovedListener();
        } else {
            ReplaceAbilityLevelRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Bound to the AbilityParentListener slot of AbilityComponentsLookup; the index, not the
    /// property name, decides which component is read.
    /// </summary>
    public AbilityParentListenerComponent abilityParentListener { get { return (AbilityParentListenerComponent)GetComponent(AbilityComponentsLookup.AbilityParentListener); } }
    public bool hasAbilityParentListener { get { return HasComponent(AbilityComponentsLookup.AbilityParentListener); } }

    public void AddAbilityParentListener(List<IAbilityParentListener> newValue) {
        var index = AbilityComponentsLookup.AbilityParentListener;
        var component = (AbilityParentListenerComponent)CreateComponent(index, typeof(AbilityParentListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAbilityParentListener(List<IAbilityParentListener> newValue) {
        var index = AbilityComponentsLookup.AbilityParentListener;
        var component = (AbilityParentListenerComponent)CreateComponent(index, typeof(AbilityParentListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws if the component was already removed, so calling this twice in a row fails on the
    /// second call.
    /// </summary>
    public void RemoveAbilityParentListener() {
        RemoveComponent(AbilityComponentsLookup.AbilityParentListener);
    }

    public void AddAbilityParentListener(IAbilityParentListener value) {
        // A new list is made only when the component is missing; a component that holds an empty
        // list is reused as it is.
        var listeners = hasAbilityParentListener
            ? abilityParentListener.value
            : new System.Collections.Generic.List<IAbilityParentListener>();
        listeners.Add(value);
        ReplaceAbilityParentListener(listeners);
    }

    public void RemoveAbilityParentListener(IAbilityParentListener value, bool removeComponentWhenEmpty = true) {
        var listeners = abilityParentListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAbilityParentListener();
        } else {
            ReplaceAbilityParentListener(listeners);
        }
    }

    public AbilityPointTargetListenerComponent abilityPointTargetListener { get { return (AbilityPointTargetListenerComponent)GetComponent(AbilityComponentsLookup.AbilityPointTargetListener); } }
    public bool hasAbilityPointTargetListener { get { return HasComponent(AbilityComponentsLookup.AbilityPointTargetListener); } }

    /// <summary>
    /// Throws when the component is present; the single-listener helpers below avoid that by going
    /// through Replace.
    /// </summary>
    public void AddAbilityPointTargetListener(List<IAbilityPointTargetListener> newValue) {
        var index = AbilityComponentsLookup.AbilityPointTargetListener;
        var component = (AbilityPointTargetListenerComponent)CreateComponent(index, typeof(AbilityPointTargetListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each call takes a fresh pooled instance, so value is always reassigned before
    /// ReplaceComponent sees the component.
    /// </summary>
    public void ReplaceAbilityPointTargetListener(List<IAbilityPointTargetListener> newValue) {
        var index = AbilityComponentsLookup.AbilityPointTargetListener;
        var component = (AbilityPointTargetListenerComponent)CreateComponent(index, typeof(AbilityPointTargetListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAbilityPointTargetListener() {
        RemoveComponent(AbilityComponentsLookup.AbilityPointTargetListener);
    }

    public void AddAbilityPointTargetListener(IAbilityPointTargetListener value) {
        var listeners = hasAbilityPointTargetListener
            ? abilityPointTargetListener.value
            : new System.Collections.Generic.List<IAbilityPointTargetListener>();
        listeners.Add(value);
        ReplaceAbilityPointTargetListener(listeners);
    }

    public void RemoveAbilityPointTargetListener(IAbilityPointTargetListener value, bool removeComponentWhenEmpty = true) {
        // The getter is read first, so this throws on an entity that never had the component.
        var listeners = abilityPointTargetListener.value;
        listeners.Remove(value);
        // Example: with [A], Remove(A, false) leaves an empty list and
        // hasAbilityPointTargetListener stays true; Remove(A) with the default removes the
        // component.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAbilityPointTargetListener();
        } else {
            ReplaceAbilityPointTargetListener(listeners);
        }
    }

    /// <summary>
    /// Read this only after hasAbilityPointTargetRemovedListener is true.
    /// </summary>
    public AbilityPointTargetRemovedListenerComponent abilityPointTargetRemovedListener { get { return (AbilityPointTargetRemovedListenerComponent)GetComponent(AbilityComponentsLookup.AbilityPointTargetRemovedListener); } }
    public bool hasAbilityPointTargetRemovedListener { get { return HasComponent(AbilityComponentsLookup.AbilityPointTargetRemovedListener); } }

    /// <summary>
    /// For an entity that lacks the component; the list passed in becomes the stored value by
    /// reference.
    /// </summary>
    public void AddAbilityPointTargetRemovedListener(List<IAbilityPointTargetRemovedListener> newValue) {
        var index = AbilityComponentsLookup.AbilityPointTargetRemovedListener;
        var component = (AbilityPointTargetRemovedListenerComponent)CreateComponent(index, typeof(AbilityPointTargetRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each call attaches a different component object, so the entity raises its replaced event
    /// even when the list is the same one as before.
    /// </summary>
    public void ReplaceAbilityPointTargetRemovedListener(List<IAbilityPointTargetRemovedListener> newValue) {
        var index = AbilityComponentsLookup.AbilityPointTargetRemovedListener;
        var component = (AbilityPointTargetRemovedListenerComponent)CreateComponent(index, typeof(AbilityPointTargetRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Drops the component and every listener it holds; throws if the component is not there.
    /// </summary>
    public void RemoveAbilityPointTargetRemovedListener() {
        RemoveComponent(AbilityComponentsLookup.AbilityPointTargetRemovedListener);
    }
}
