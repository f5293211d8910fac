/*
 * Extends UaEntity with typed access to its components: two int-valued components (ActualInteger
 * and Integer), eight listener-list components and two on/off flags. Each value or list member
 * creates its component through CreateComponent, sets value, and hands it to AddComponent or
 * ReplaceComponent, so every change goes through the entity's own add, replace and remove calls.
 * The single-listener Add and Remove overloads edit the stored List in place and then call
 * Replace, so the edit passes through ReplaceComponent. Each component getter expects its
 * component to be present; the matching has* property is the check to make first.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;

public sealed partial class UaEntity : Entity, IActualIntegerEntity, IIntegerEntity {

    /// <summary>
    /// Casts whatever sits at the ActualInteger index; GetComponent in Entitas throws when the
    /// entity lacks it, so callers test hasActualInteger first.
    /// </summary>
    public ActualIntegerComponent actualInteger { get { return (ActualIntegerComponent)GetComponent(UaComponentsLookup.ActualInteger); } }
    public bool hasActualInteger { get { return HasComponent(UaComponentsLookup.ActualInteger); } }

    /// <summary>
    /// CreateComponent may reuse a pooled ActualIntegerComponent for this index, so value is
    /// assigned here instead of relying on a fresh object's default of 0.
    /// </summary>
    public void AddActualInteger(int newValue) {
        var index = UaComponentsLookup.ActualInteger;
        var component = (ActualIntegerComponent)CreateComponent(index, typeof(ActualIntegerComponent));
        component.value = newValue;
        // AddComponent requires the index to be empty; use ReplaceActualInteger when the entity
        // may already hold a value.
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a new component instead of editing the stored one, so ReplaceComponent sees distinct
    /// previous and new components. For example, replacing 3 with 5 leaves the old component still
    /// holding 3.
    /// </summary>
    public void ReplaceActualInteger(int newValue) {
        var index = UaComponentsLookup.ActualInteger;
        var component = (ActualIntegerComponent)CreateComponent(index, typeof(ActualIntegerComponent));
        component.value = newValue;
        // In Entitas this also works when no ActualInteger component is present, in which case it
        // behaves as an add.
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Expects the component to be present; removing a component the entity lacks is an error in
    /// Entitas.
    /// </summary>
    public void RemoveActualInteger() {
        RemoveComponent(UaComponentsLookup.ActualInteger);
    }

    /// <summary>
    /// Holds the List of IAnnouncersDisabledListener objects registered on this entity; the getter
    /// has the same presence precondition as the other component getters.
    /// </summary>
    public AnnouncersDisabledListenerComponent announcersDisabledListener { get { return (AnnouncersDisabledListenerComponent)GetComponent(UaComponentsLookup.AnnouncersDisabledListener); } }
    public bool hasAnnouncersDisabledListener { get { return HasComponent(UaComponentsLookup.AnnouncersDisabledListener); } }

    /// <summary>
    /// Stores newValue by reference, so later edits to that List through the single-listener
    /// overloads below change what this component holds.
    /// </summary>
    public void AddAnnouncersDisabledListener(System.Collections.Generic.List<IAnnouncersDisabledListener> newValue) {
        var index = UaComponentsLookup.AnnouncersDisabledListener;
        var component = (AnnouncersDisabledListenerComponent)CreateComponent(index, typeof(AnnouncersDisabledListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Passing the List that is already stored, as the single-listener overloads do, still creates
    /// a fresh component wrapping that List and triggers a replace.
    /// </summary>
    public void ReplaceAnnouncersDisabledListener(System.Collections.Generic.List<IAnnouncersDisabledListener> newValue) {
        var index = UaComponentsLookup.AnnouncersDisabledListener;
        var component = (AnnouncersDisabledListenerComponent)CreateComponent(index, typeof(AnnouncersDisabledListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Drops the whole listener list at once; the single-listener remove below calls this when its
    /// list becomes empty.
    /// </summary>
    public void RemoveAnnouncersDisabledListener() {
        RemoveComponent(UaComponentsLookup.AnnouncersDisabledListener);
    }

    /// <summary>
    /// Appends one listener, creating the List on first use. A listener added twice is stored
    /// twice, because List.Add does not check for duplicates.
    /// </summary>
    public void AddAnnouncersDisabledListener(IAnnouncersDisabledListener value) {
        var listeners = hasAnnouncersDisabledListener
            ? announcersDisabledListener.value
            : new System.Collections.Generic.List<IAnnouncersDisabledListener>();
        listeners.Add(value);
        // Using Replace instead of Add covers both the first listener, when no component exists
        // yet, and later ones, when it does.
        ReplaceAnnouncersDisabledListener(listeners);
    }

    /// <summary>
    /// Needs the component to be present, since it reads announcersDisabledListener directly
    /// without checking hasAnnouncersDisabledListener.
    /// </summary>
    public void RemoveAnnouncersDisabledListener(IAnnouncersDisabledListener value, bool removeComponentWhenEmpty = true) {
        var listeners = announcersDisabledListener.value;
        // List.Remove deletes only the first matching entry and does nothing when value is absent;
        // the method still goes on to the count check below.
        listeners.Remove(value);
        // Example: with one listener registered, removing it leaves Count 0, so under the default
        // true the component itself is removed. Passing false keeps an empty List on the entity
        // through the Replace branch instead.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnnouncersDisabledListener();
        } else {
            // Also reached when value was not in the List, so a replace happens even though
            // nothing changed.
            ReplaceAnnouncersDisabledListener(listeners);
        }
    }

    /// <summary>
    /// A separate list for IAnnouncersDisabledRemovedListener objects at its own index; its members
    /// mirror the AnnouncersDisabledListener group above, differing only in element type and index.
    /// </summary>
    public AnnouncersDisabledRemovedListenerComponent announcersDisabledRemovedListener { get { return (AnnouncersDisabledRemovedListenerComponent)GetComponent(UaComponentsLookup.AnnouncersDisabledRemovedListener); } }
    public bool hasAnnouncersDisabledRemovedListener { get { return HasComponent(UaComponentsLookup.AnnouncersDisabledRemovedListener); } }

    public void AddAnnouncersDisabledRemovedListener(System.Collections.Generic.List<IAnnouncersDisabledRemovedListener> newValue) {
        var index = UaComponentsLookup.AnnouncersDisabledRemovedListener;
        var component = (AnnouncersDisabledRemovedListenerComponent)CreateComponent(index, typeof(AnnouncersDisabledRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnnouncersDisabledRemovedListener(System.Collections.Generic.List<IAnnouncersDisabledRemovedListener> newValue) {
        var index = UaComponentsLookup.AnnouncersDisabledRemovedListener;
        var component = (AnnouncersDisabledRemovedListenerComponent)CreateComponent(index, typeof(AnnouncersDisabledRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnnouncersDisabledRemovedListener() {
        RemoveComponent(UaComponentsLookup.AnnouncersDisabledRemovedListener);
    }

    /// <summary>
    /// Same get-or-create-then-append step as the other single-listener adds, applied to the
    /// removed-listener List.
    /// </summary>
    public void AddAnnouncersDisabledRemovedListener(IAnnouncersDisabledRemovedListener value) {
        var listeners = hasAnnouncersDisabledRemovedListener
            ? announcersDisabledRemovedListener.value
            : new System.Collections.Generic.List<IAnnouncersDisabledRemovedListener>();
        listeners.Add(value);
        ReplaceAnnouncersDisabledRemovedListener(listeners);
    }

    /// <summary>
    /// Same precondition and empty-list rule as the other single-listener removes: the component
    /// must exist, and it is removed when Count reaches 0 unless removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveAnnouncersDisabledRemovedListener(IAnnouncersDisabledRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = announcersDisabledRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnnouncersDisabledRemovedListener();
        } else {
            ReplaceAnnouncersDisabledRemovedListener(listeners);
        }
    }

    /// <summary>
    /// CarUiDisabled listener group: getter, presence check, list-based Add, Replace and Remove,
    /// and the single-listener overloads, all on the CarUiDisabledListener index.
    /// </summary>
    public CarUiDisabledListenerComponent carUiDisabledListener { get { return (CarUiDisabledListenerComponent)GetComponent(UaComponentsLookup.CarUiDisabledListener); } }
    public bool hasCarUiDisabledListener { get { return HasComponent(UaComponentsLookup.CarUiDisabledListener); } }

    public void AddCarUiDisabledListener(System.Collections.Generic.List<ICarUiDisabledListener> newValue) {
        var index = UaComponentsLookup.CarUiDisabledListener;
        var component = (CarUiDisabledListenerComponent)CreateComponent(index, typeof(CarUiDisabledListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCarUiDisabledListener(System.Collections.Generic.List<ICarUiDisabledListener> newValue) {
        var index = UaComponentsLookup.CarUiDisabledListener;
        var component = (CarUiDisabledListenerComponent)CreateComponent(index, typeof(CarUiDisabledListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCarUiDisabledListener() {
        RemoveComponent(UaComponentsLookup.CarUiDisabledListener);
    }

    /// <summary>
    /// Both the branch that reuses the stored List and the one that makes a new List end in
    /// Replace, so the component exists afterwards either way.
    /// </summary>
    public void AddCarUiDisabledListener(ICarUiDisabledListener value) {
        var listeners = hasCarUiDisabledListener
            ? carUiDisabledListener.value
            : new System.Collections.Generic.List<ICarUiDisabledListener>();
        listeners.Add(value);
        ReplaceCarUiDisabledListener(listeners);
    }

    /// <summary>
    /// Throws through the getter if no CarUiDisabledListener component is present, even when
    /// removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveCarUiDisabledListener(ICarUiDisabledListener value, bool removeComponentWhenEmpty = true) {
        var listeners = carUiDisabledListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveCarUiDisabledListener();
        } else {
            ReplaceCarUiDisabledListener(listeners);
        }
    }

    /// <summary>
    /// Removed-listener counterpart for CarUiDisabled, kept at its own index so it can be present
    /// or absent independently of the CarUiDisabledListener list.
    /// </summary>
    public CarUiDisabledRemovedListenerComponent carUiDisabledRemovedListener { get { return (CarUiDisabledRemovedListenerComponent)GetComponent(UaComponentsLookup.CarUiDisabledRemovedListener); } }
    public bool hasCarUiDisabledRemovedListener { get { return HasComponent(UaComponentsLookup.CarUiDisabledRemovedListener); } }

    public void AddCarUiDisabledRemovedListener(System.Collections.Generic.List<ICarUiDisabledRemovedListener> newValue) {
        var index = UaComponentsLookup.CarUiDisabledRemovedListener;
        var component = (CarUiDisabledRemovedListenerComponent)CreateComponent(index, typeof(CarUiDisabledRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCarUiDisabledRemovedListener(System.Collections.Generic.List<ICarUiDisabledRemovedListener> newValue) {
        var index = UaComponentsLookup.CarUiDisabledRemovedListener;
        var component = (CarUiDisabledRemovedListenerComponent)CreateComponent(index, typeof(CarUiDisabledRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCarUiDisabledRemovedListener() {
        RemoveComponent(UaComponentsLookup.CarUiDisabledRemovedListener);
    }

    /// <summary>
    /// Adding to a List already held by the component changes it in place before the Replace call
    /// passes the change on.
    /// </summary>
    public void AddCarUiDisabledRemovedListener(ICarUiDisabledRemovedListener value) {
        var listeners = hasCarUiDisabledRemovedListener
            ? carUiDisabledRemovedListener.value
            : new System.Collections.Generic.List<ICarUiDisabledRemovedListener>();
        listeners.Add(value);
        ReplaceCarUiDisabledRemovedListener(listeners);
    }

    /// <summary>
    /// With removeComponentWhenEmpty false and the last listener removed, the entity keeps a
    /// CarUiDisabledRemovedListener component holding an empty List.
    /// </summary>
    public void RemoveCarUiDisabledRemovedListener(ICarUiDisabledRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = carUiDisabledRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveCarUiDisabledRemovedListener();
        } else {
            ReplaceCarUiDisabledRemovedListener(listeners);
        }
    }

    /// <summary>
    /// HangarLeftUiDisabled listener group, the same shape as the CarUiDisabled one but with
    /// IHangarLeftUiDisabledListener elements.
    /// </summary>
    public HangarLeftUiDisabledListenerComponent hangarLeftUiDisabledListener { get { return (HangarLeftUiDisabledListenerComponent)GetComponent(UaComponentsLookup.HangarLeftUiDisabledListener); } }
    public bool hasHangarLeftUiDisabledListener { get { return HasComponent(UaComponentsLookup.HangarLeftUiDisabledListener); } }

    public void AddHangarLeftUiDisabledListener(System.Collections.Generic.List<IHangarLeftUiDisabledListener> newValue) {
        var index = UaComponentsLookup.HangarLeftUiDisabledListener;
        var component = (HangarLeftUiDisabledListenerComponent)CreateComponent(index, typeof(HangarLeftUiDisabledListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceHangarLeftUiDisabledListener(System.Collections.Generic.List<IHangarLeftUiDisabledListener> newValue) {
        var index = UaComponentsLookup.HangarLeftUiDisabledListener;
        var component = (HangarLeftUiDisabledListenerComponent)CreateComponent(index, typeof(HangarLeftUiDisabledListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHangarLeftUiDisabledListener() {
        RemoveComponent(UaComponentsLookup.HangarLeftUiDisabledListener);
    }

    /// <summary>
    /// Example: two calls with listeners A and then B leave the List as [A, B], and both calls end
    /// in a replace.
    /// </summary>
    public void AddHangarLeftUiDisabledListener(IHangarLeftUiDisabledListener value) {
        var listeners = hasHangarLeftUiDisabledListener
            ? hangarLeftUiDisabledListener.value
            : new System.Collections.Generic.List<IHangarLeftUiDisabledListener>();
        listeners.Add(value);
        ReplaceHangarLeftUiDisabledListener(listeners);
    }

    /// <summary>
    /// Removing A from [A, B] leaves [B] with Count 1, so the component stays and is replaced with
    /// the same List.
    /// </summary>
    public void RemoveHangarLeftUiDisabledListener(IHangarLeftUiDisabledListener value, bool removeComponentWhenEmpty = true) {
        var listeners = hangarLeftUiDisabledListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveHangarLeftUiDisabledListener();
        } else {
            ReplaceHangarLeftUiDisabledListener(listeners);
        }
    }

    /// <summary>
    /// Removed-listener List for HangarLeftUiDisabled, stored at the
    /// HangarLeftUiDisabledRemovedListener index.
    /// </summary>
    public HangarLeftUiDisabledRemovedListenerComponent hangarLeftUiDisabledRemovedListener { get { return (HangarLeftUiDisabledRemovedListenerComponent)GetComponent(UaComponentsLookup.HangarLeftUiDisabledRemovedListener); } }
    public bool hasHangarLeftUiDisabledRemovedListener { get { return HasComponent(UaComponentsLookup.HangarLeftUiDisabledRemovedListener); } }

    public void AddHangarLeftUiDisabledRemovedListener(System.Collections.Generic.List<IHangarLeftUiDisabledRemovedListener> newValue) {
        var index = UaComponentsLookup.HangarLeftUiDisabledRemovedListener;
        var component = (HangarLeftUiDisabledRemovedListenerComponent)CreateComponent(index, typeof(HangarLeftUiDisabledRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceHangarLeftUiDisabledRemovedListener(System.Collections.Generic.List<IHangarLeftUiDisabledRemovedListener> newValue) {
        var index = UaComponentsLookup.HangarLeftUiDisabledRemovedListener;
        var component = (HangarLeftUiDisabledRemovedListenerComponent)CreateComponent(index, typeof(HangarLeftUiDisabledRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHangarLeftUiDisabledRemovedListener() {
        RemoveComponent(UaComponentsLookup.HangarLeftUiDisabledRemovedListener);
    }

    /// <summary>
    /// Creates the List only when hasHangarLeftUiDisabledRemovedListener is false; otherwise the
    /// stored instance is extended.
    /// </summary>
    public void AddHangarLeftUiDisabledRemovedListener(IHangarLeftUiDisabledRemovedListener value) {
        var listeners = hasHangarLeftUiDisabledRemovedListener
            ? hangarLeftUiDisabledRemovedListener.value
            : new System.Collections.Generic.List<IHangarLeftUiDisabledRemovedListener>();
        listeners.Add(value);
        ReplaceHangarLeftUiDisabledRemovedListener(listeners);
    }

    /// <summary>
    /// Removing A from [A] leaves an empty List, so under the default the component is removed and
    /// hasHangarLeftUiDisabledRemovedListener turns false.
    /// </summary>
    public void RemoveHangarLeftUiDisabledRemovedListener(IHangarLeftUiDisabledRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = hangarLeftUiDisabledRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveHangarLeftUiDisabledRemovedListener();
        } else {
            ReplaceHangarLeftUiDisabledRemovedListener(listeners);
        }
    }

    /// <summary>
    /// IngameUiDisabled listener group, the same shape as the groups above but with
    /// IIngameUiDisabledListener elements.
    /// </summary>
    public IngameUiDisabledListenerComponent ingameUiDisabledListener { get { return (IngameUiDisabledListenerComponent)GetComponent(UaComponentsLookup.IngameUiDisabledListener); } }
    public bool hasIngameUiDisabledListener { get { return HasComponent(UaComponentsLookup.IngameUiDisabledListener); } }

    public void AddIngameUiDisabledListener(System.Collections.Generic.List<IIngameUiDisabledListener> newValue) {
        var index = UaComponentsLookup.IngameUiDisabledListener;
        var component = (IngameUiDisabledListenerComponent)CreateComponent(index, typeof(IngameUiDisabledListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceIngameUiDisabledListener(System.Collections.Generic.List<IIngameUiDisabledListener> newValue) {
        var index = UaComponentsLookup.IngameUiDisabledListener;
        var component = (IngameUiDisabledListenerComponent)CreateComponent(index, typeof(IngameUiDisabledListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveIngameUiDisabledListener() {
        RemoveComponent(UaComponentsLookup.IngameUiDisabledListener);
    }

    /// <summary>
    /// Duplicate registrations are kept, so a listener added twice needs two removes before it is
    /// gone.
    /// </summary>
    public void AddIngameUiDisabledListener(IIngameUiDisabledListener value) {
        var listeners = hasIngameUiDisabledListener
            ? ingameUiDisabledListener.value
            : new System.Collections.Generic.List<IIngameUiDisabledListener>();
        listeners.Add(value);
        ReplaceIngameUiDisabledListener(listeners);
    }

    /// <summary>
    /// The List passed in through AddIngameUiDisabledListener(List) is the one edited here, so a
    /// caller that still holds that List sees the removal.
    /// </summary>
    public void RemoveIngameUiDisabledListener(IIngameUiDisabledListener value, bool removeComponentWhenEmpty = true) {
        var listeners = ingameUiDisabledListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveIngameUiDisabledListener();
        } else {
            ReplaceIngameUiDisabledListener(listeners);
        }
    }

    /// <summary>
    /// Removed-listener List for IngameUiDisabled, at its own index.
    /// </summary>
    public IngameUiDisabledRemovedListenerComponent ingameUiDisabledRemovedListener { get { return (IngameUiDisabledRemovedListenerComponent)GetComponent(UaComponentsLookup.IngameUiDisabledRemovedListener); } }
    public bool hasIngameUiDisabledRemovedListener { get { return HasComponent(UaComponentsLookup.IngameUiDisabledRemovedListener); } }

    public void AddIngameUiDisabledRemovedListener(System.Collections.Generic.List<IIngameUiDisabledRemovedListener> newValue) {
        var index = UaComponentsLookup.IngameUiDisabledRemovedListener;
        var component = (IngameUiDisabledRemovedListenerComponent)CreateComponent(index, typeof(IngameUiDisabledRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceIngameUiDisabledRemovedListener(System.Collections.Generic.List<IIngameUiDisabledRemovedListener> newValue) {
        var index = UaComponentsLookup.IngameUiDisabledRemovedListener;
        var component = (IngameUiDisabledRemovedListenerComponent)CreateComponent(index, typeof(IngameUiDisabledRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveIngameUiDisabledRemovedListener() {
        RemoveComponent(UaComponentsLookup.IngameUiDisabledRemovedListener);
    }

    /// <summary>
    /// Same append-and-replace steps as the other single-listener adds.
    /// </summary>
    public void AddIngameUiDisabledRemovedListener(IIngameUiDisabledRemovedListener value) {
        var listeners = hasIngameUiDisabledRemovedListener
            ? ingameUiDisabledRemovedListener.value
            : new System.Collections.Generic.List<IIngameUiDisabledRemovedListener>();
        listeners.Add(value);
        ReplaceIngameUiDisabledRemovedListener(listeners);
    }

    /// <summary>
    /// Same empty-list rule as the other single-listener removes; the component must be present
    /// beforehand.
    /// </summary>
    public void RemoveIngameUiDisabledRemovedListener(IIngameUiDisabledRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = ingameUiDisabledRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveIngameUiDisabledRemovedListener();
        } else {
            ReplaceIngameUiDisabledRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Second int-valued component, at the Integer index. Its Add, Replace and Remove work like the
    /// ActualInteger ones but are independent of them, so an entity can hold both values at once.
    /// </summary>
    public IntegerComponent integer { get { return (IntegerComponent)GetComponent(UaComponentsLookup.Integer); } }
    public bool hasInteger { get { return HasComponent(UaComponentsLookup.Integer); } }

    /// <summary>
    /// Assigns value after CreateComponent so a pooled IntegerComponent never keeps a value from
    /// its previous use.
    /// </summary>
    public void AddInteger(int newValue) {
        var index = UaComponentsLookup.Integer;
        var component = (IntegerComponent)CreateComponent(index, typeof(IntegerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing with the value already stored, such as 7 with 7, still creates a new component and
    /// still goes through ReplaceComponent.
    /// </summary>
    public void ReplaceInteger(int newValue) {
        var index = UaComponentsLookup.Integer;
        var component = (IntegerComponent)CreateComponent(index, typeof(IntegerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the component at the Integer index; the entity must have it.
    /// </summary>
    public void RemoveInteger() {
        RemoveComponent(UaComponentsLookup.Integer);
    }

    /// <summary>
    /// List of IUaAnyActualIntegerListener objects, with the same list-based and single-listener
    /// members as the listener groups above.
    /// </summary>
    public UaAnyActualIntegerListenerComponent uaAnyActualIntegerListener { get { return (UaAnyActualIntegerListenerComponent)GetComponent(UaComponentsLookup.UaAnyActualIntegerListener); } }
    public bool hasUaAnyActualIntegerListener { get { return HasComponent(UaComponentsLookup.UaAnyActualIntegerListener); } }

    public void AddUaAnyActualIntegerListener(System.Collections.Generic.List<IUaAnyActualIntegerListener> newValue) {
        var index = UaComponentsLookup.UaAnyActualIntegerListener;
        var component = (UaAnyActualIntegerListenerComponent)CreateComponent(index, typeof(UaAnyActualIntegerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceUaAnyActualIntegerListener(System.Collections.Generic.List<IUaAnyActualIntegerListener> newValue) {
        var index = UaComponentsLookup.UaAnyActualIntegerListener;
        var component = (UaAnyActualIntegerListenerComponent)CreateComponent(index, typeof(UaAnyActualIntegerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveUaAnyActualIntegerListener() {
        RemoveComponent(UaComponentsLookup.UaAnyActualIntegerListener);
    }

    /// <summary>
    /// Registering on an entity that lacks the component creates a one-element List and adds the
    /// component through Replace.
    /// </summary>
    public void AddUaAnyActualIntegerListener(IUaAnyActualIntegerListener value) {
        var listeners = hasUaAnyActualIntegerListener
            ? uaAnyActualIntegerListener.value
            : new System.Collections.Generic.List<IUaAnyActualIntegerListener>();
        listeners.Add(value);
        ReplaceUaAnyActualIntegerListener(listeners);
    }

    /// <summary>
    /// Requires hasUaAnyActualIntegerListener to be true beforehand.
    /// </summary>
    public void RemoveUaAnyActualIntegerListener(IUaAnyActualIntegerListener value, bool removeComponentWhenEmpty = true) {
        var listeners = uaAnyActualIntegerListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveUaAnyActualIntegerListener();
        } else {
            ReplaceUaAnyActualIntegerListener(listeners);
        }
    }

    /// <summary>
    /// List of IUaAnyIntegerListener objects at the UaAnyIntegerListener index.
    /// </summary>
    public UaAnyIntegerListenerComponent uaAnyIntegerListener { get { return (UaAnyIntegerListenerComponent)GetComponent(UaComponentsLookup.UaAnyIntegerListener); } }
    public bool hasUaAnyIntegerListener { get { return HasComponent(UaComponentsLookup.UaAnyIntegerListener); } }

    public void AddUaAnyIntegerListener(System.Collections.Generic.List<IUaAnyIntegerListener> newValue) {
        var index = UaComponentsLookup.UaAnyIntegerListener;
        var component = (UaAnyIntegerListenerComponent)CreateComponent(index, typeof(UaAnyIntegerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceUaAnyIntegerListener(System.Collections.Generic.List<IUaAnyIntegerListener> newValue) {
        var index = UaComponentsLookup.UaAnyIntegerListener;
        var component = (UaAnyIntegerListenerComponent)CreateComponent(index, typeof(UaAnyIntegerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveUaAnyIntegerListener() {
        RemoveComponent(UaComponentsLookup.UaAnyIntegerListener);
    }

    /// <summary>
    /// Same get-or-create, append and replace sequence as the other single-listener adds.
    /// </summary>
    public void AddUaAnyIntegerListener(IUaAnyIntegerListener value) {
        var listeners = hasUaAnyIntegerListener
            ? uaAnyIntegerListener.value
            : new System.Collections.Generic.List<IUaAnyIntegerListener>();
        listeners.Add(value);
        ReplaceUaAnyIntegerListener(listeners);
    }

    /// <summary>
    /// Removes the component once its List is empty, unless removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveUaAnyIntegerListener(IUaAnyIntegerListener value, bool removeComponentWhenEmpty = true) {
        var listeners = uaAnyIntegerListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveUaAnyIntegerListener();
        } else {
            ReplaceUaAnyIntegerListener(listeners);
        }
    }

    /// <summary>
    /// List of IUaIntegerListener objects at the UaIntegerListener index, separate from the
    /// UaAnyIntegerListener List.
    /// </summary>
    public UaIntegerListenerComponent uaIntegerListener { get { return (UaIntegerListenerComponent)GetComponent(UaComponentsLookup.UaIntegerListener); } }
    public bool hasUaIntegerListener { get { return HasComponent(UaComponentsLookup.UaIntegerListener); } }

    public void AddUaIntegerListener(System.Collections.Generic.List<IUaIntegerListener> newValue) {
        var index = UaComponentsLookup.UaIntegerListener;
        var component = (UaIntegerListenerComponent)CreateComponent(index, typeof(UaIntegerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceUaIntegerListener(System.Collections.Generic.List<IUaIntegerListener> newValue) {
        var index = UaComponentsLookup.UaIntegerListener;
        var component = (UaIntegerListenerComponent)CreateComponent(index, typeof(UaIntegerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveUaIntegerListener() {
        RemoveComponent(UaComponentsLookup.UaIntegerListener);
    }

    /// <summary>
    /// Appends and then replaces; the Replace call is what sends the edited List through
    /// ReplaceComponent.
    /// </summary>
    public void AddUaIntegerListener(IUaIntegerListener value) {
        var listeners = hasUaIntegerListener
            ? uaIntegerListener.value
            : new System.Collections.Generic.List<IUaIntegerListener>();
        listeners.Add(value);
        ReplaceUaIntegerListener(listeners);
    }

    /// <summary>
    /// Same removal rules as the other single-listener removes.
    /// </summary>
    public void RemoveUaIntegerListener(IUaIntegerListener value, bool removeComponentWhenEmpty = true) {
        var listeners = uaIntegerListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveUaIntegerListener();
        } else {
            ReplaceUaIntegerListener(listeners);
        }
    }

    /// <summary>
    /// Shared fallback instance for isUaSettings, used only when this index's pool is empty.
    /// </summary>
    static readonly UaSettingsComponent uaSettingsComponent = new UaSettingsComponent();

    /// <summary>
    /// Flag for the UaSettings component: reading it tests presence, writing true adds the
    /// component and writing false removes it.
    /// </summary>
    public bool isUaSettings {
        get { return HasComponent(UaComponentsLookup.UaSettings); }
        set {
            // Writing the current value does nothing, so repeated sets never add the component
            // twice or remove one that is missing.
            if (value != isUaSettings) {
                var index = UaComponentsLookup.UaSettings;
                if (value) {
                    // Uses a pooled instance, when there is one, before the shared static one.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : uaSettingsComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback instance for isUaTimeOffset; the property below follows the same pattern as
    /// isUaSettings.
    /// </summary>
    static readonly UaTimeOffsetComponent uaTimeOffsetComponent = new UaTimeOffsetComponent();

    public bool isUaTimeOffset {
        get { return HasComponent(UaComponentsLookup.UaTimeOffset); }
        set {
            if (value != isUaTimeOffset) {
                var index = UaComponentsLookup.UaTimeOffset;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : uaTimeOffsetComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
