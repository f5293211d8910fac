/*
 * Gives a slot entity in an Entitas context typed access to its components, each stored in the
 * base Entity's component array at a fixed index taken from SlotComponentsLookup. Members come in
 * three shapes: data components with get, has, Add, Replace and Remove; flag components shown as
 * bool properties whose presence is the value; and listener-list components with extra helpers
 * that add or remove one listener and then replace the component. All of them read and write the
 * same component array, so calls must keep to its presence rules: Add needs the index empty,
 * Remove needs it filled, and Replace works either way.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// The interfaces after Entitas.Entity let code written against them use this entity's matching
/// members without naming SlotEntity; every accessor below resolves to a lookup index rather than a
/// stored field.
/// </summary>
public sealed class SlotEntity : Entitas.Entity, IDestroyableEntity, IParentableEntity, IViewableEntity, IAssetEntity, IAssetLoadedEntity, IDestroyedEntity, INewEntity, IParentEntity, IPoolViewEntity, IReplacedEntity, ISelectedEntity, IViewEntity {
    /// <summary>
    /// The getter casts whatever sits at this index, so check hasAnyLaunchedListener first; Entitas
    /// throws for a missing component rather than returning null.
    /// </summary>
    public AnyLaunchedListenerComponent anyLaunchedListener { get { return (AnyLaunchedListenerComponent)GetComponent(SlotComponentsLookup.AnyLaunchedListener); } }
    public bool hasAnyLaunchedListener { get { return HasComponent(SlotComponentsLookup.AnyLaunchedListener); } }
    /// <summary>
    /// Add expects the index to be empty, and Entitas throws if a component is already there. The
    /// list is stored by reference, so later changes the caller makes to that list are seen through
    /// this component.
    /// </summary>
    public void AddAnyLaunchedListener(System.Collections.Generic.List<IAnyLaunchedListener> newValue) {
        var index = SlotComponentsLookup.AnyLaunchedListener;
        // CreateComponent may return a pooled instance left over from an earlier removal, so the
        // field is always written before the component is attached; skipping that step could carry
        // a stale list into the entity.
        var component = (AnyLaunchedListenerComponent)CreateComponent(index, typeof(AnyLaunchedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    /// <summary>
    /// Replace accepts a missing or present component: when missing it adds, when present it swaps
    /// instances and raises the replaced event that reactive groups and systems react to.
    /// </summary>
    public void ReplaceAnyLaunchedListener(System.Collections.Generic.List<IAnyLaunchedListener> newValue) {
        var index = SlotComponentsLookup.AnyLaunchedListener;
        var component = (AnyLaunchedListenerComponent)CreateComponent(index, typeof(AnyLaunchedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    /// <summary>
    /// Removal needs the component present; the freed instance can go back to this index's pool and
    /// be reused by CreateComponent.
    /// </summary>
    public void RemoveAnyLaunchedListener() {
        RemoveComponent(SlotComponentsLookup.AnyLaunchedListener);
    }
    /// <summary>
    /// Reuses the existing list when the component is present, else starts an empty one; there is
    /// no duplicate check, so adding the same listener twice stores it twice and it will appear
    /// twice in the list.
    /// </summary>
    public void AddAnyLaunchedListener(IAnyLaunchedListener value) {
        var list = hasAnyLaunchedListener ? anyLaunchedListener.value : new System.Collections.Generic.List<IAnyLaunchedListener>();
        list.Add(value);
        // Replace is called even though the list object may be the same one, because the replaced
        // event is what tells watchers the listener set changed.
        ReplaceAnyLaunchedListener(list);
    }
    /// <summary>
    /// Reads anyLaunchedListener.value at once, so calling this on an entity without the component
    /// throws. List.Remove drops only the first equal entry: with [A, A], removing A leaves [A],
    /// Count is 1, and the component is replaced, not removed.
    /// </summary>
    public void RemoveAnyLaunchedListener(IAnyLaunchedListener value, bool removeComponentWhenEmpty = true) {
        var list = anyLaunchedListener.value;
        list.Remove(value);
        // Passing false for removeComponentWhenEmpty keeps the component with an empty list, so
        // hasAnyLaunchedListener stays true with zero listeners in it.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveAnyLaunchedListener();
        } else {
            ReplaceAnyLaunchedListener(list);
        }
    }
    /// <summary>
    /// Same pattern as the launched-listener members, using the AnySlotListener index and
    /// IAnySlotListener items.
    /// </summary>
    public AnySlotListenerComponent anySlotListener { get { return (AnySlotListenerComponent)GetComponent(SlotComponentsLookup.AnySlotListener); } }
    public bool hasAnySlotListener { get { return HasComponent(SlotComponentsLookup.AnySlotListener); } }
    public void AddAnySlotListener(System.Collections.Generic.List<IAnySlotListener> newValue) {
        var index = SlotComponentsLookup.AnySlotListener;
        var component = (AnySlotListenerComponent)CreateComponent(index, typeof(AnySlotListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceAnySlotListener(System.Collections.Generic.List<IAnySlotListener> newValue) {
        var index = SlotComponentsLookup.AnySlotListener;
        var component = (AnySlotListenerComponent)CreateComponent(index, typeof(AnySlotListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveAnySlotListener() {
        RemoveComponent(SlotComponentsLookup.AnySlotListener);
    }
    /// <summary>
    /// Appends to the current list or a fresh one, then replaces so the change raises an event; a
    /// listener added twice is held twice.
    /// </summary>
    public void AddAnySlotListener(IAnySlotListener value) {
        var list = hasAnySlotListener ? anySlotListener.value : new System.Collections.Generic.List<IAnySlotListener>();
        list.Add(value);
        ReplaceAnySlotListener(list);
    }
    /// <summary>
    /// The component must exist; an empty list removes it only while removeComponentWhenEmpty is
    /// true, otherwise it is replaced with the shorter list.
    /// </summary>
    public void RemoveAnySlotListener(IAnySlotListener value, bool removeComponentWhenEmpty = true) {
        var list = anySlotListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveAnySlotListener();
        } else {
            ReplaceAnySlotListener(list);
        }
    }
    /// <summary>
    /// Listener-list component at the AnySlotRemovedListener index, with the same Add, Replace and
    /// Remove rules as the lists above.
    /// </summary>
    public AnySlotRemovedListenerComponent anySlotRemovedListener { get { return (AnySlotRemovedListenerComponent)GetComponent(SlotComponentsLookup.AnySlotRemovedListener); } }
    public bool hasAnySlotRemovedListener { get { return HasComponent(SlotComponentsLookup.AnySlotRemovedListener); } }
    public void AddAnySlotRemovedListener(System.Collections.Generic.List<IAnySlotRemovedListener> newValue) {
        var index = SlotComponentsLookup.AnySlotRemovedListener;
        var component = (AnySlotRemovedListenerComponent)CreateComponent(index, typeof(AnySlotRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceAnySlotRemovedListener(System.Collections.Generic.List<IAnySlotRemovedListener> newValue) {
        var index = SlotComponentsLookup.AnySlotRemovedListener;
        var component = (AnySlotRemovedListenerComponent)CreateComponent(index, typeof(AnySlotRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveAnySlotRemovedListener() {
        RemoveComponent(SlotComponentsLookup.AnySlotRemovedListener);
    }
    /// <summary>
    /// Builds on the existing list when present; the Replace call raises the change event even if
    /// the list object is unchanged.
    /// </summary>
    public void AddAnySlotRemovedListener(IAnySlotRemovedListener value) {
        var list = hasAnySlotRemovedListener ? anySlotRemovedListener.value : new System.Collections.Generic.List<IAnySlotRemovedListener>();
        list.Add(value);
        ReplaceAnySlotRemovedListener(list);
    }
    /// <summary>
    /// Throws when the component is absent, because the list is read before any presence check; a
    /// value not in the list leaves it unchanged yet still triggers a replace.
    /// </summary>
    public void RemoveAnySlotRemovedListener(IAnySlotRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = anySlotRemovedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveAnySlotRemovedListener();
        } else {
            ReplaceAnySlotRemovedListener(list);
        }
    }
    /// <summary>
    /// Data component holding a single string name; read it only after hasAsset is true.
    /// </summary>
    public AssetComponent asset { get { return (AssetComponent)GetComponent(SlotComponentsLookup.Asset); } }
    public bool hasAsset { get { return HasComponent(SlotComponentsLookup.Asset); } }
    /// <summary>
    /// Stores newName as given, with no check for null or empty text.
    /// </summary>
    public void AddAsset(string newName) {
        var index = SlotComponentsLookup.Asset;
        var component = (AssetComponent)CreateComponent(index, typeof(AssetComponent));
        component.name = newName;
        AddComponent(index, component);
    }
    /// <summary>
    /// Replacing with the same name still swaps instances and raises the replaced event, since no
    /// comparison is made.
    /// </summary>
    public void ReplaceAsset(string newName) {
        var index = SlotComponentsLookup.Asset;
        var component = (AssetComponent)CreateComponent(index, typeof(AssetComponent));
        component.name = newName;
        ReplaceComponent(index, component);
    }
    public void RemoveAsset() {
        RemoveComponent(SlotComponentsLookup.Asset);
    }
    /// <summary>
    /// Flag components carry no data, so one shared static instance can stand in for every entity
    /// when the pool for this index is empty.
    /// </summary>
    static readonly AssetLoadedComponent assetLoadedComponent = new AssetLoadedComponent();
    /// <summary>
    /// The flag's value is simply whether a component occupies the AssetLoaded index.
    /// </summary>
    public bool isAssetLoaded {
        get { return HasComponent(SlotComponentsLookup.AssetLoaded); }
        set {
            // Assigning the current value does nothing, which avoids an Add on a filled index or a
            // Remove on an empty one, both of which would throw.
            if (value != isAssetLoaded) {
                var index = SlotComponentsLookup.AssetLoaded;
                if (value) {
                    // A pooled instance is preferred; only when the pool count is zero does the
                    // shared static instance get attached.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : assetLoadedComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
    /// <summary>
    /// Data component holding one float delay; no range is enforced, so zero or negative values are
    /// stored as given.
    /// </summary>
    public CharacterDanceComponent characterDance { get { return (CharacterDanceComponent)GetComponent(SlotComponentsLookup.CharacterDance); } }
    public bool hasCharacterDance { get { return HasComponent(SlotComponentsLookup.CharacterDance); } }
    /// <summary>
    /// Add throws if a CharacterDance component is already present; use ReplaceCharacterDance to
    /// change the delay.
    /// </summary>
    public void AddCharacterDance(float newDelay) {
        var index = SlotComponentsLookup.CharacterDance;
        var component = (CharacterDanceComponent)CreateComponent(index, typeof(CharacterDanceComponent));
        component.delay = newDelay;
        AddComponent(index, component);
    }
    public void ReplaceCharacterDance(float newDelay) {
        var index = SlotComponentsLookup.CharacterDance;
        var component = (CharacterDanceComponent)CreateComponent(index, typeof(CharacterDanceComponent));
        component.delay = newDelay;
        ReplaceComponent(index, component);
    }
    public void RemoveCharacterDance() {
        RemoveComponent(SlotComponentsLookup.CharacterDance);
    }
    /// <summary>
    /// Listener list at the CharacterDanceRemovedListener index, following the same Add, Replace
    /// and Remove pattern.
    /// </summary>
    public CharacterDanceRemovedListenerComponent characterDanceRemovedListener { get { return (CharacterDanceRemovedListenerComponent)GetComponent(SlotComponentsLookup.CharacterDanceRemovedListener); } }
    public bool hasCharacterDanceRemovedListener { get { return HasComponent(SlotComponentsLookup.CharacterDanceRemovedListener); } }
    public void AddCharacterDanceRemovedListener(System.Collections.Generic.List<ICharacterDanceRemovedListener> newValue) {
        var index = SlotComponentsLookup.CharacterDanceRemovedListener;
        var component = (CharacterDanceRemovedListenerComponent)CreateComponent(index, typeof(CharacterDanceRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceCharacterDanceRemovedListener(System.Collections.Generic.List<ICharacterDanceRemovedListener> newValue) {
        var index = SlotComponentsLookup.CharacterDanceRemovedListener;
        var component = (CharacterDanceRemovedListenerComponent)CreateComponent(index, typeof(CharacterDanceRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveCharacterDanceRemovedListener() {
        RemoveComponent(SlotComponentsLookup.CharacterDanceRemovedListener);
    }
    /// <summary>
    /// Starts a new list when the component is missing, then replaces so the entity reports the
    /// change.
    /// </summary>
    public void AddCharacterDanceRemovedListener(ICharacterDanceRemovedListener value) {
        var list = hasCharacterDanceRemovedListener ? characterDanceRemovedListener.value : new System.Collections.Generic.List<ICharacterDanceRemovedListener>();
        list.Add(value);
        ReplaceCharacterDanceRemovedListener(list);
    }
    /// <summary>
    /// Precondition is that the component exists; with the default flag, removing the last listener
    /// drops the component entirely.
    /// </summary>
    public void RemoveCharacterDanceRemovedListener(ICharacterDanceRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = characterDanceRemovedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveCharacterDanceRemovedListener();
        } else {
            ReplaceCharacterDanceRemovedListener(list);
        }
    }
    /// <summary>
    /// Shared instance for the Destroyed flag, used only when this index's pool has nothing to pop.
    /// </summary>
    static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();
    public bool isDestroyed {
        get { return HasComponent(SlotComponentsLookup.Destroyed); }
        set {
            // Guard against redundant sets: setting true twice adds once, and setting false on an
            // entity without the flag is a no-op.
            if (value != isDestroyed) {
                var index = SlotComponentsLookup.Destroyed;
                if (value) {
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
    /// <summary>
    /// The Launched flag works the same way: presence of a component at its index is the true
    /// value.
    /// </summary>
    static readonly LaunchedComponent launchedComponent = new LaunchedComponent();
    public bool isLaunched {
        get { return HasComponent(SlotComponentsLookup.Launched); }
        set {
            if (value != isLaunched) {
                var index = SlotComponentsLookup.Launched;
                // Setting true attaches a pooled or shared instance, and setting false removes it;
                // both change the entity's component set and can trigger group updates.
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : launchedComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
    /// <summary>
    /// New flag, kept like the other flags as a dataless component whose presence alone carries
    /// meaning.
    /// </summary>
    static readonly NewComponent newComponent = new NewComponent();
    public bool isNew {
        get { return HasComponent(SlotComponentsLookup.New); }
        set {
            if (value != isNew) {
                var index = SlotComponentsLookup.New;
                // Pool first, shared instance second, so repeated true and false toggles reuse
                // instances rather than allocating new ones.
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : newComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
    /// <summary>
    /// Data component with a Unity Transform and a worldPositionStays bool; check hasParent before
    /// reading.
    /// </summary>
    public ParentComponent parent { get { return (ParentComponent)GetComponent(SlotComponentsLookup.Parent); } }
    public bool hasParent { get { return HasComponent(SlotComponentsLookup.Parent); } }
    /// <summary>
    /// Both fields are written on every call because CreateComponent may return a pooled instance
    /// that still holds an older Transform.
    /// </summary>
    public void AddParent(Transform newValue, bool newWorldPositionStays) {
        var index = SlotComponentsLookup.Parent;
        var component = (ParentComponent)CreateComponent(index, typeof(ParentComponent));
        component.value = newValue;
        component.worldPositionStays = newWorldPositionStays;
        AddComponent(index, component);
    }
    /// <summary>
    /// Replace sets both fields together, so changing only the bool still requires passing the
    /// Transform again.
    /// </summary>
    public void ReplaceParent(Transform newValue, bool newWorldPositionStays) {
        var index = SlotComponentsLookup.Parent;
        var component = (ParentComponent)CreateComponent(index, typeof(ParentComponent));
        component.value = newValue;
        component.worldPositionStays = newWorldPositionStays;
        ReplaceComponent(index, component);
    }
    public void RemoveParent() {
        RemoveComponent(SlotComponentsLookup.Parent);
    }
    /// <summary>
    /// Shared instance for the PoolView flag, used when no pooled instance is free.
    /// </summary>
    static readonly PoolViewComponent poolViewComponent = new PoolViewComponent();
    public bool isPoolView {
        get { return HasComponent(SlotComponentsLookup.PoolView); }
        set {
            // The value comparison keeps Add and Remove from running against an index in the wrong
            // state.
            if (value != isPoolView) {
                var index = SlotComponentsLookup.PoolView;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : poolViewComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
    /// <summary>
    /// Replaced flag, another dataless marker whose presence is its value.
    /// </summary>
    static readonly ReplacedComponent replacedComponent = new ReplacedComponent();
    public bool isReplaced {
        get { return HasComponent(SlotComponentsLookup.Replaced); }
        set {
            if (value != isReplaced) {
                var index = SlotComponentsLookup.Replaced;
                // Setting true attaches a pooled component if one exists, otherwise the shared
                // static instance.
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : replacedComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
    /// <summary>
    /// Selected flag, toggled the same way as the other flags in this class.
    /// </summary>
    static readonly SelectedComponent selectedComponent = new SelectedComponent();
    public bool isSelected {
        get { return HasComponent(SlotComponentsLookup.Selected); }
        set {
            // A redundant set is ignored, so setting true twice adds a single component and raises
            // one added event.
            if (value != isSelected) {
                var index = SlotComponentsLookup.Selected;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : selectedComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
    /// <summary>
    /// Listener list at the SlotAnySelectedListener index, following the usual Add, Replace and
    /// Remove rules.
    /// </summary>
    public SlotAnySelectedListenerComponent slotAnySelectedListener { get { return (SlotAnySelectedListenerComponent)GetComponent(SlotComponentsLookup.SlotAnySelectedListener); } }
    public bool hasSlotAnySelectedListener { get { return HasComponent(SlotComponentsLookup.SlotAnySelectedListener); } }
    public void AddSlotAnySelectedListener(System.Collections.Generic.List<ISlotAnySelectedListener> newValue) {
        var index = SlotComponentsLookup.SlotAnySelectedListener;
        var component = (SlotAnySelectedListenerComponent)CreateComponent(index, typeof(SlotAnySelectedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceSlotAnySelectedListener(System.Collections.Generic.List<ISlotAnySelectedListener> newValue) {
        var index = SlotComponentsLookup.SlotAnySelectedListener;
        var component = (SlotAnySelectedListenerComponent)CreateComponent(index, typeof(SlotAnySelectedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveSlotAnySelectedListener() {
        RemoveComponent(SlotComponentsLookup.SlotAnySelectedListener);
    }
    /// <summary>
    /// Appends without a duplicate check, then replaces so watchers see the new listener.
    /// </summary>
    public void AddSlotAnySelectedListener(ISlotAnySelectedListener value) {
        var list = hasSlotAnySelectedListener ? slotAnySelectedListener.value : new System.Collections.Generic.List<ISlotAnySelectedListener>();
        list.Add(value);
        ReplaceSlotAnySelectedListener(list);
    }
    /// <summary>
    /// Requires the component to be present; an emptied list removes it unless
    /// removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveSlotAnySelectedListener(ISlotAnySelectedListener value, bool removeComponentWhenEmpty = true) {
        var list = slotAnySelectedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveSlotAnySelectedListener();
        } else {
            ReplaceSlotAnySelectedListener(list);
        }
    }
    /// <summary>
    /// Listener list at the SlotAnySelectedRemovedListener index, with the same rules as the other
    /// listener lists.
    /// </summary>
    public SlotAnySelectedRemovedListenerComponent slotAnySelectedRemovedListener { get { return (SlotAnySelectedRemovedListenerComponent)GetComponent(SlotComponentsLookup.SlotAnySelectedRemovedListener); } }
    public bool hasSlotAnySelectedRemovedListener { get { return HasComponent(SlotComponentsLookup.SlotAnySelectedRemovedListener); } }
    public void AddSlotAnySelectedRemovedListener(System.Collections.Generic.List<ISlotAnySelectedRemovedListener> newValue) {
        var index = SlotComponentsLookup.SlotAnySelectedRemovedListener;
        var component = (SlotAnySelectedRemovedListenerComponent)CreateComponent(index, typeof(SlotAnySelectedRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceSlotAnySelectedRemovedListener(System.Collections.Generic.List<ISlotAnySelectedRemovedListener> newValue) {
        var index = SlotComponentsLookup.SlotAnySelectedRemovedListener;
        var component = (SlotAnySelectedRemovedListenerComponent)CreateComponent(index, typeof(SlotAnySelectedRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveSlotAnySelectedRemovedListener() {
        RemoveComponent(SlotComponentsLookup.SlotAnySelectedRemovedListener);
    }
    /// <summary>
    /// Uses the current list or a fresh one, then calls Replace so the change is reported.
    /// </summary>
    public void AddSlotAnySelectedRemovedListener(ISlotAnySelectedRemovedListener value) {
        var list = hasSlotAnySelectedRemovedListener ? slotAnySelectedRemovedListener.value : new System.Collections.Generic.List<ISlotAnySelectedRemovedListener>();
        list.Add(value);
        ReplaceSlotAnySelectedRemovedListener(list);
    }
    /// <summary>
    /// The list is read before any check, so the component must exist; only the first equal entry
    /// is removed.
    /// </summary>
    public void RemoveSlotAnySelectedRemovedListener(ISlotAnySelectedRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = slotAnySelectedRemovedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveSlotAnySelectedRemovedListener();
        } else {
            ReplaceSlotAnySelectedRemovedListener(list);
        }
    }
    /// <summary>
    /// Data component with three fields: an int index, a SlotType and a Slot object, all stored as
    /// given.
    /// </summary>
    public SlotComponent slot { get { return (SlotComponent)GetComponent(SlotComponentsLookup.Slot); } }
    public bool hasSlot { get { return HasComponent(SlotComponentsLookup.Slot); } }
    /// <summary>
    /// Add throws if a Slot component is already present; the three values are written before the
    /// component is attached so pooled instances never keep old fields.
    /// </summary>
    public void AddSlot(int newIndex, SlotType newType, Slot newSlot) {
        var index = SlotComponentsLookup.Slot;
        var component = (SlotComponent)CreateComponent(index, typeof(SlotComponent));
        component.index = newIndex;
        component.type = newType;
        component.slot = newSlot;
        AddComponent(index, component);
    }
    /// <summary>
    /// Replace sets all three fields at once and raises the replaced event even when the values are
    /// the same as before.
    /// </summary>
    public void ReplaceSlot(int newIndex, SlotType newType, Slot newSlot) {
        var index = SlotComponentsLookup.Slot;
        var component = (SlotComponent)CreateComponent(index, typeof(SlotComponent));
        component.index = newIndex;
        component.type = newType;
        component.slot = newSlot;
        ReplaceComponent(index, component);
    }
    public void RemoveSlot() {
        RemoveComponent(SlotComponentsLookup.Slot);
    }
    /// <summary>
    /// Listener list at the SlotNewListener index, with the same pattern as the lists above.
    /// </summary>
    public SlotNewListenerComponent slotNewListener { get { return (SlotNewListenerComponent)GetComponent(SlotComponentsLookup.SlotNewListener); } }
    public bool hasSlotNewListener { get { return HasComponent(SlotComponentsLookup.SlotNewListener); } }
    public void AddSlotNewListener(System.Collections.Generic.List<ISlotNewListener> newValue) {
        var index = SlotComponentsLookup.SlotNewListener;
        var component = (SlotNewListenerComponent)CreateComponent(index, typeof(SlotNewListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceSlotNewListener(System.Collections.Generic.List<ISlotNewListener> newValue) {
        var index = SlotComponentsLookup.SlotNewListener;
        var component = (SlotNewListenerComponent)CreateComponent(index, typeof(SlotNewListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveSlotNewListener() {
        RemoveComponent(SlotComponentsLookup.SlotNewListener);
    }
    /// <summary>
    /// Builds on the existing list when present, else a new one, and replaces to raise the change
    /// event.
    /// </summary>
    public void AddSlotNewListener(ISlotNewListener value) {
        var list = hasSlotNewListener ? slotNewListener.value : new System.Collections.Generic.List<ISlotNewListener>();
        list.Add(value);
        ReplaceSlotNewListener(list);
    }
    /// <summary>
    /// Must be called only while the component exists; with [A, B], removing B leaves [A] and the
    /// component is replaced.
    /// </summary>
    public void RemoveSlotNewListener(ISlotNewListener value, bool removeComponentWhenEmpty = true) {
        var list = slotNewListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveSlotNewListener();
        } else {
            ReplaceSlotNewListener(list);
        }
    }
    /// <summary>
    /// Listener list at the SlotNewRemovedListener index, using the shared pattern.
    /// </summary>
    public SlotNewRemovedListenerComponent slotNewRemovedListener { get { return (SlotNewRemovedListenerComponent)GetComponent(SlotComponentsLookup.SlotNewRemovedListener); } }
    public bool hasSlotNewRemovedListener { get { return HasComponent(SlotComponentsLookup.SlotNewRemovedListener); } }
    public void AddSlotNewRemovedListener(System.Collections.Generic.List<ISlotNewRemovedListener> newValue) {
        var index = SlotComponentsLookup.SlotNewRemovedListener;
        var component = (SlotNewRemovedListenerComponent)CreateComponent(index, typeof(SlotNewRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceSlotNewRemovedListener(System.Collections.Generic.List<ISlotNewRemovedListener> newValue) {
        var index = SlotComponentsLookup.SlotNewRemovedListener;
        var component = (SlotNewRemovedListenerComponent)CreateComponent(index, typeof(SlotNewRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveSlotNewRemovedListener() {
        RemoveComponent(SlotComponentsLookup.SlotNewRemovedListener);
    }
    /// <summary>
    /// Appends the listener and calls Replace; a listener added twice stays in the list twice.
    /// </summary>
    public void AddSlotNewRemovedListener(ISlotNewRemovedListener value) {
        var list = hasSlotNewRemovedListener ? slotNewRemovedListener.value : new System.Collections.Generic.List<ISlotNewRemovedListener>();
        list.Add(value);
        ReplaceSlotNewRemovedListener(list);
    }
    /// <summary>
    /// An empty result removes the component only while removeComponentWhenEmpty is true, otherwise
    /// an empty list is kept on the entity.
    /// </summary>
    public void RemoveSlotNewRemovedListener(ISlotNewRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = slotNewRemovedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveSlotNewRemovedListener();
        } else {
            ReplaceSlotNewRemovedListener(list);
        }
    }
    /// <summary>
    /// Listener list at the SlotParentListener index, with the usual presence rules.
    /// </summary>
    public SlotParentListenerComponent slotParentListener { get { return (SlotParentListenerComponent)GetComponent(SlotComponentsLookup.SlotParentListener); } }
    public bool hasSlotParentListener { get { return HasComponent(SlotComponentsLookup.SlotParentListener); } }
    public void AddSlotParentListener(System.Collections.Generic.List<ISlotParentListener> newValue) {
        var index = SlotComponentsLookup.SlotParentListener;
        var component = (SlotParentListenerComponent)CreateComponent(index, typeof(SlotParentListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceSlotParentListener(System.Collections.Generic.List<ISlotParentListener> newValue) {
        var index = SlotComponentsLookup.SlotParentListener;
        var component = (SlotParentListenerComponent)CreateComponent(index, typeof(SlotParentListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveSlotParentListener() {
        RemoveComponent(SlotComponentsLookup.SlotParentListener);
    }
    /// <summary>
    /// Starts from the present list or an empty one, then replaces so the entity reports a change.
    /// </summary>
    public void AddSlotParentListener(ISlotParentListener value) {
        var list = hasSlotParentListener ? slotParentListener.value : new System.Collections.Generic.List<ISlotParentListener>();
        list.Add(value);
        ReplaceSlotParentListener(list);
    }
    /// <summary>
    /// Reads slotParentListener.value immediately, so the component must be present; removing a
    /// listener not in the list still triggers a replace.
    /// </summary>
    public void RemoveSlotParentListener(ISlotParentListener value, bool removeComponentWhenEmpty = true) {
        var list = slotParentListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveSlotParentListener();
        } else {
            ReplaceSlotParentListener(list);
        }
    }
    /// <summary>
    /// Data component wrapping an IView value; check hasView before reading.
    /// </summary>
    public ViewComponent view { get { return (ViewComponent)GetComponent(SlotComponentsLookup.View); } }
    public bool hasView { get { return HasComponent(SlotComponentsLookup.View); } }
    /// <summary>
    /// Stores the given view reference as is, with no null check.
    /// </summary>
    public void AddView(IView newValue) {
        var index = SlotComponentsLookup.View;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    /// <summary>
    /// Works whether or not a View component is present, and always raises the replaced event when
    /// one is swapped out.
    /// </summary>
    public void ReplaceView(IView newValue) {
        var index = SlotComponentsLookup.View;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    /// <summary>
    /// Throws if no View component is present; it removes only the component at this index, and the
    /// IView object it held is left as it is.
    /// </summary>
    public void RemoveView() {
        RemoveComponent(SlotComponentsLookup.View);
    }
}
