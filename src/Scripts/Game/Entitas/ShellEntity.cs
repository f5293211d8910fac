/*
 * Gives a shell entity typed access to every component it can carry, each kept in a fixed slot of
 * the base Entitas entity named by a ShellComponentsLookup constant. Data components get a read
 * property, a has-check and Add, Replace and Remove methods. Each of these builds an instance
 * through CreateComponent, fills its fields and passes it to the base entity, which checks the
 * slot and raises the added, replaced or removed event. Flag components are bool properties that
 * attach a pooled or shared static instance when set true and detach it when set false. Listener
 * components hold lists: the single-listener helpers edit the stored list in place, then replace
 * the component so the edit is announced.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

/// <summary>
/// All state lives in the base Entity's indexed component slots. The class declares no instance
/// fields, only the static flag instances at the end, which every ShellEntity shares. Each member
/// reaches its own slot through one ShellComponentsLookup constant, so accessors for one component
/// never touch another's slot. Changes must go through the Add, Replace and Remove methods or the
/// flag setters, because the base methods raise the events that groups and listeners depend on.
/// Writing a component's fields directly, such as quantity.value, changes the data silently and
/// raises no event.
/// </summary>
public sealed class ShellEntity : Entity, IDestroyableEntity, IParentableEntity, IViewableEntity, IAssetEntity, IAssetLoadedEntity, IDestroyedEntity, ILevelEntity, INewEntity, IParentEntity, IPoolViewEntity, IQuantityEntity, IReplacedEntity, ISelectedEntity, ISelectedSnapEntity, IShopCardHandlerEntity, ISlotHandlerEntity, IUiHandlerEntity, IViewEntity, IEntity, IAERC { 
 /// <summary>
 /// Casts whatever is stored at this index. Check hasAnyEmptyShellsListener before reading .value,
 /// because Entitas throws when asked for a component the entity does not have.
 /// </summary>
 public AnyEmptyShellsListenerComponent anyEmptyShellsListener => (AnyEmptyShellsListenerComponent)GetComponent(ShellComponentsLookup.AnyEmptyShellsListener);
    public bool hasAnyEmptyShellsListener => HasComponent(ShellComponentsLookup.AnyEmptyShellsListener);
    /// <summary>
    /// AddComponent expects an empty slot, and Entitas throws when the entity already has this
    /// index. Use ReplaceAnyEmptyShellsListener when a list may already be attached.
    /// CreateComponent may return a recycled instance from the entity's component pool, which is
    /// why value is always assigned before the component is attached.
    /// </summary>
    public void AddAnyEmptyShellsListener(List<IAnyEmptyShellsListener> newValue) {
        var index = ShellComponentsLookup.AnyEmptyShellsListener;
        var component = (AnyEmptyShellsListenerComponent)CreateComponent(index, typeof(AnyEmptyShellsListenerComponent));
        // The list is stored by reference, not copied. Later edits to the caller's list therefore
        // show up inside the component without raising any event.
        component.value = newValue;
        AddComponent(index, component);
    }
    /// <summary>
    /// ReplaceComponent works whether or not the slot is filled. When it is empty, the component is
    /// added and an added event is raised. Otherwise the new instance takes the slot, the previous
    /// one goes back to the component pool, and a replace event is raised. The single-listener
    /// helpers below rely on this behaviour.
    /// </summary>
    public void ReplaceAnyEmptyShellsListener(List<IAnyEmptyShellsListener> newValue) {
        var index = ShellComponentsLookup.AnyEmptyShellsListener;
        var component = (AnyEmptyShellsListenerComponent)CreateComponent(index, typeof(AnyEmptyShellsListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    /// <summary>
    /// Entitas throws when removing an index the entity lacks, so guard with
    /// hasAnyEmptyShellsListener when presence is uncertain.
    /// </summary>
    public void RemoveAnyEmptyShellsListener() {
        RemoveComponent(ShellComponentsLookup.AnyEmptyShellsListener);
    }
    /// <summary>
    /// Appends one listener, creating the list on first use. When the component exists, its own
    /// list is changed in place and then handed to Replace, so the new component object shares that
    /// same list. The Replace call is what turns the edit into an event. List.Add accepts
    /// duplicates, so adding the same listener twice registers it twice. Example: with no
    /// component, adding A creates [A] and Replace attaches it; adding B then gives [A, B] and
    /// Replace swaps the component.
    /// </summary>
    public void AddAnyEmptyShellsListener(IAnyEmptyShellsListener value) {
        var listeners = hasAnyEmptyShellsListener
            ? anyEmptyShellsListener.value
            : new List<IAnyEmptyShellsListener>();
        listeners.Add(value);
        // Replace is used rather than Add because the component may already be attached here, and
        // AddComponent would throw on an occupied slot.
        ReplaceAnyEmptyShellsListener(listeners);
    }
    /// <summary>
    /// Requires the component to be present, since its list is read first. List.Remove drops only
    /// the first match and returns quietly when the listener is absent; the list is then replaced
    /// unchanged. Example: [A, B] minus A leaves [B] and triggers a Replace. Removing B next leaves
    /// [], and with the default flag the whole component is removed, so hasAnyEmptyShellsListener
    /// becomes false.
    /// </summary>
    public void RemoveAnyEmptyShellsListener(IAnyEmptyShellsListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyEmptyShellsListener.value;
        listeners.Remove(value);
        // Both conditions must hold. A list that still has entries is always re-replaced, whatever
        // the flag says; with the flag false, an empty list stays attached.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyEmptyShellsListener();
        } else {
            ReplaceAnyEmptyShellsListener(listeners);
        }
    }
    /// <summary>
    /// Same structure as the group above, but this list holds IAnyEmptyShellsRemovedListener
    /// objects in its own slot. The two groups are attached and cleared independently, so an entity
    /// can carry either, both or neither.
    /// </summary>
    public AnyEmptyShellsRemovedListenerComponent anyEmptyShellsRemovedListener => (AnyEmptyShellsRemovedListenerComponent)GetComponent(ShellComponentsLookup.AnyEmptyShellsRemovedListener);
    public bool hasAnyEmptyShellsRemovedListener => HasComponent(ShellComponentsLookup.AnyEmptyShellsRemovedListener);
    /// <summary>
    /// Like its sibling above, this throws if the slot is already filled. Code that may run twice
    /// for the same entity should use ReplaceAnyEmptyShellsRemovedListener or the single-listener
    /// helper instead.
    /// </summary>
    public void AddAnyEmptyShellsRemovedListener(List<IAnyEmptyShellsRemovedListener> newValue) {
        var index = ShellComponentsLookup.AnyEmptyShellsRemovedListener;
        var component = (AnyEmptyShellsRemovedListenerComponent)CreateComponent(index, typeof(AnyEmptyShellsRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceAnyEmptyShellsRemovedListener(List<IAnyEmptyShellsRemovedListener> newValue) {
        var index = ShellComponentsLookup.AnyEmptyShellsRemovedListener;
        var component = (AnyEmptyShellsRemovedListenerComponent)CreateComponent(index, typeof(AnyEmptyShellsRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveAnyEmptyShellsRemovedListener() {
        RemoveComponent(ShellComponentsLookup.AnyEmptyShellsRemovedListener);
    }
    /// <summary>
    /// Reuses the stored list when present, so earlier registrations keep their order and the new
    /// listener goes last. When absent, a fresh list is made and the Replace call attaches it as a
    /// new component.
    /// </summary>
    public void AddAnyEmptyShellsRemovedListener(IAnyEmptyShellsRemovedListener value) {
        var listeners = hasAnyEmptyShellsRemovedListener
            ? anyEmptyShellsRemovedListener.value
            : new List<IAnyEmptyShellsRemovedListener>();
        listeners.Add(value);
        ReplaceAnyEmptyShellsRemovedListener(listeners);
    }
    /// <summary>
    /// Fails on its first line for an entity without this component. With removeComponentWhenEmpty
    /// set to false, the last removal leaves an empty list attached, and
    /// hasAnyEmptyShellsRemovedListener stays true.
    /// </summary>
    public void RemoveAnyEmptyShellsRemovedListener(IAnyEmptyShellsRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyEmptyShellsRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyEmptyShellsRemovedListener();
        } else {
            ReplaceAnyEmptyShellsRemovedListener(listeners);
        }
    }
    /// <summary>
    /// A further independent slot, holding IAnyNewShellListener objects. This class only keeps the
    /// list; none of its members calls the listeners.
    /// </summary>
    public AnyNewShellListenerComponent anyNewShellListener => (AnyNewShellListenerComponent)GetComponent(ShellComponentsLookup.AnyNewShellListener);
    public bool hasAnyNewShellListener => HasComponent(ShellComponentsLookup.AnyNewShellListener);
    public void AddAnyNewShellListener(List<IAnyNewShellListener> newValue) {
        var index = ShellComponentsLookup.AnyNewShellListener;
        var component = (AnyNewShellListenerComponent)CreateComponent(index, typeof(AnyNewShellListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceAnyNewShellListener(List<IAnyNewShellListener> newValue) {
        var index = ShellComponentsLookup.AnyNewShellListener;
        var component = (AnyNewShellListenerComponent)CreateComponent(index, typeof(AnyNewShellListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveAnyNewShellListener() {
        RemoveComponent(ShellComponentsLookup.AnyNewShellListener);
    }
    /// <summary>
    /// Example: with [A] stored, adding A again yields [A, A], because List.Add does not check for
    /// duplicates. A single later remove call then leaves [A], so the component stays attached.
    /// </summary>
    public void AddAnyNewShellListener(IAnyNewShellListener value) {
        var listeners = hasAnyNewShellListener
            ? anyNewShellListener.value
            : new List<IAnyNewShellListener>();
        listeners.Add(value);
        ReplaceAnyNewShellListener(listeners);
    }
    /// <summary>
    /// Matching is done by List.Remove with default equality. A listener type that overrides Equals
    /// can therefore cause a different but equal object to be removed.
    /// </summary>
    public void RemoveAnyNewShellListener(IAnyNewShellListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyNewShellListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyNewShellListener();
        } else {
            ReplaceAnyNewShellListener(listeners);
        }
    }
    /// <summary>
    /// Holds IAnyNewShellRemovedListener objects in a slot separate from the AnyNewShellListener
    /// list, so clearing one list leaves the other intact.
    /// </summary>
    public AnyNewShellRemovedListenerComponent anyNewShellRemovedListener => (AnyNewShellRemovedListenerComponent)GetComponent(ShellComponentsLookup.AnyNewShellRemovedListener);
    public bool hasAnyNewShellRemovedListener => HasComponent(ShellComponentsLookup.AnyNewShellRemovedListener);
    public void AddAnyNewShellRemovedListener(List<IAnyNewShellRemovedListener> newValue) {
        var index = ShellComponentsLookup.AnyNewShellRemovedListener;
        var component = (AnyNewShellRemovedListenerComponent)CreateComponent(index, typeof(AnyNewShellRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceAnyNewShellRemovedListener(List<IAnyNewShellRemovedListener> newValue) {
        var index = ShellComponentsLookup.AnyNewShellRemovedListener;
        var component = (AnyNewShellRemovedListenerComponent)CreateComponent(index, typeof(AnyNewShellRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveAnyNewShellRemovedListener() {
        RemoveComponent(ShellComponentsLookup.AnyNewShellRemovedListener);
    }
    public void AddAnyNewShellRemovedListener(IAnyNewShellRemovedListener value) {
        var listeners = hasAnyNewShellRemovedListener
            ? anyNewShellRemovedListener.value
            : new List<IAnyNewShellRemovedListener>();
        listeners.Add(value);
        ReplaceAnyNewShellRemovedListener(listeners);
    }
    public void RemoveAnyNewShellRemovedListener(IAnyNewShellRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyNewShellRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyNewShellRemovedListener();
        } else {
            ReplaceAnyNewShellRemovedListener(listeners);
        }
    }
    /// <summary>
    /// Same accessor set for IAnyShellListener lists. Read the property only after checking
    /// hasAnyShellListener. Prefer the single-listener helpers when other code may already have
    /// attached a list, since the list overload of Add throws on an occupied slot.
    /// </summary>
    public AnyShellListenerComponent anyShellListener => (AnyShellListenerComponent)GetComponent(ShellComponentsLookup.AnyShellListener);
    public bool hasAnyShellListener => HasComponent(ShellComponentsLookup.AnyShellListener);
    public void AddAnyShellListener(List<IAnyShellListener> newValue) {
        var index = ShellComponentsLookup.AnyShellListener;
        var component = (AnyShellListenerComponent)CreateComponent(index, typeof(AnyShellListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceAnyShellListener(List<IAnyShellListener> newValue) {
        var index = ShellComponentsLookup.AnyShellListener;
        var component = (AnyShellListenerComponent)CreateComponent(index, typeof(AnyShellListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveAnyShellListener() {
        RemoveComponent(ShellComponentsLookup.AnyShellListener);
    }
    /// <summary>
    /// The list object itself stays the same, yet Replace still puts a new component instance in
    /// the slot. That swap is what raises the replace event, so observers see the updated list.
    /// </summary>
    public void AddAnyShellListener(IAnyShellListener value) {
        var listeners = hasAnyShellListener
            ? anyShellListener.value
            : new List<IAnyShellListener>();
        listeners.Add(value);
        ReplaceAnyShellListener(listeners);
    }
    public void RemoveAnyShellListener(IAnyShellListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyShellListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyShellListener();
        } else {
            ReplaceAnyShellListener(listeners);
        }
    }
    /// <summary>
    /// Holds IAnyShellRemovedListener objects, kept apart from the AnyShellListener list so the two
    /// can be registered and cleared separately.
    /// </summary>
    public AnyShellRemovedListenerComponent anyShellRemovedListener => (AnyShellRemovedListenerComponent)GetComponent(ShellComponentsLookup.AnyShellRemovedListener);
    public bool hasAnyShellRemovedListener => HasComponent(ShellComponentsLookup.AnyShellRemovedListener);
    public void AddAnyShellRemovedListener(List<IAnyShellRemovedListener> newValue) {
        var index = ShellComponentsLookup.AnyShellRemovedListener;
        var component = (AnyShellRemovedListenerComponent)CreateComponent(index, typeof(AnyShellRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceAnyShellRemovedListener(List<IAnyShellRemovedListener> newValue) {
        var index = ShellComponentsLookup.AnyShellRemovedListener;
        var component = (AnyShellRemovedListenerComponent)CreateComponent(index, typeof(AnyShellRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveAnyShellRemovedListener() {
        RemoveComponent(ShellComponentsLookup.AnyShellRemovedListener);
    }
    public void AddAnyShellRemovedListener(IAnyShellRemovedListener value) {
        var listeners = hasAnyShellRemovedListener
            ? anyShellRemovedListener.value
            : new List<IAnyShellRemovedListener>();
        listeners.Add(value);
        ReplaceAnyShellRemovedListener(listeners);
    }
    /// <summary>
    /// When the list empties and the component is removed, Entitas returns that component to the
    /// pool. A later CreateComponent for this index may hand it back, and the Add and Replace
    /// methods overwrite its value field before attaching it.
    /// </summary>
    public void RemoveAnyShellRemovedListener(IAnyShellRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyShellRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyShellRemovedListener();
        } else {
            ReplaceAnyShellRemovedListener(listeners);
        }
    }
    /// <summary>
    /// Holds an asset name string. Nothing here checks it for null or emptiness, and nothing in
    /// this class loads anything by that name.
    /// </summary>
    public AssetComponent asset => (AssetComponent)GetComponent(ShellComponentsLookup.Asset);
    public bool hasAsset => HasComponent(ShellComponentsLookup.Asset);
    public void AddAsset(string newName) {
        var index = ShellComponentsLookup.Asset;
        var component = (AssetComponent)CreateComponent(index, typeof(AssetComponent));
        component.name = newName;
        AddComponent(index, component);
    }
    /// <summary>
    /// Swaps the whole component and raises a replace event, even when the new name equals the old
    /// one, because a different component object always takes the slot.
    /// </summary>
    public void ReplaceAsset(string newName) {
        var index = ShellComponentsLookup.Asset;
        var component = (AssetComponent)CreateComponent(index, typeof(AssetComponent));
        component.name = newName;
        ReplaceComponent(index, component);
    }
    public void RemoveAsset() {
        RemoveComponent(ShellComponentsLookup.Asset);
    }
    /// <summary>
    /// Flag property whose value is simply whether the AssetLoaded component is present; the getter
    /// never reads the component itself. The setter returns early when the value already matches.
    /// That keeps it from calling AddComponent on a present index or RemoveComponent on an absent
    /// one, both of which Entitas rejects, so assigning true twice is harmless.
    /// </summary>
    public bool isAssetLoaded {
        get => HasComponent(ShellComponentsLookup.AssetLoaded);
        set {
            if (value != isAssetLoaded) {
                var index = ShellComponentsLookup.AssetLoaded;
                if (value) {
                    // Prefers an instance from this index's component pool. Only when the pool is
                    // empty does it fall back to the static assetLoadedComponent. That static
                    // object can be attached to many entities at once, so this component must not
                    // carry per-entity data.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : assetLoadedComponent;

                    // AddComponent would throw on an index already present; the guard above has
                    // shown it is absent.
                    AddComponent(index, component);
                } else {
                    // RemoveComponent pushes the instance into the component pool. This is how the
                    // static instance, or a popped one, becomes available again to the next
                    // assignment of true.
                    RemoveComponent(index);
                }
            }
        }
    }
    /// <summary>
    /// Same flag pattern as isAssetLoaded. Setting it only attaches a marker component; nothing in
    /// this class destroys the entity or its view.
    /// </summary>
    public bool isDestroyed {
        get => HasComponent(ShellComponentsLookup.Destroyed);
        set {
            if (value != isDestroyed) {
                var index = ShellComponentsLookup.Destroyed;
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
    /// Kept separately from EmptyShellsCount below. Toggling this flag does not change the count,
    /// and changing the count does not toggle the flag, so keeping them in step means updating each
    /// one.
    /// </summary>
    public bool isEmptyShells {
        get => HasComponent(ShellComponentsLookup.EmptyShells);
        set {
            if (value != isEmptyShells) {
                var index = ShellComponentsLookup.EmptyShells;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : emptyShellsComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
    /// <summary>
    /// Holds a single int with no range check. Negative values are stored exactly as given.
    /// </summary>
    public EmptyShellsCountComponent emptyShellsCount => (EmptyShellsCountComponent)GetComponent(ShellComponentsLookup.EmptyShellsCount);
    public bool hasEmptyShellsCount => HasComponent(ShellComponentsLookup.EmptyShellsCount);
    public void AddEmptyShellsCount(int newCount) {
        var index = ShellComponentsLookup.EmptyShellsCount;
        var component = (EmptyShellsCountComponent)CreateComponent(index, typeof(EmptyShellsCountComponent));
        component.count = newCount;
        AddComponent(index, component);
    }
    /// <summary>
    /// Each call puts a fresh component object in the slot and raises a replace event. Example: a
    /// count of 3 replaced with 3 still produces an event, so observers may see a change notice
    /// with no change in value.
    /// </summary>
    public void ReplaceEmptyShellsCount(int newCount) {
        var index = ShellComponentsLookup.EmptyShellsCount;
        var component = (EmptyShellsCountComponent)CreateComponent(index, typeof(EmptyShellsCountComponent));
        component.count = newCount;
        ReplaceComponent(index, component);
    }
    public void RemoveEmptyShellsCount() {
        RemoveComponent(ShellComponentsLookup.EmptyShellsCount);
    }
    /// <summary>
    /// Listener list kept in its own slot, separate from every Any-prefixed list above. It is typed
    /// to IEmptyShellsCountListener and managed with the same add, replace and remove rules.
    /// </summary>
    public EmptyShellsCountListenerComponent emptyShellsCountListener => (EmptyShellsCountListenerComponent)GetComponent(ShellComponentsLookup.EmptyShellsCountListener);
    public bool hasEmptyShellsCountListener => HasComponent(ShellComponentsLookup.EmptyShellsCountListener);
    public void AddEmptyShellsCountListener(List<IEmptyShellsCountListener> newValue) {
        var index = ShellComponentsLookup.EmptyShellsCountListener;
        var component = (EmptyShellsCountListenerComponent)CreateComponent(index, typeof(EmptyShellsCountListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceEmptyShellsCountListener(List<IEmptyShellsCountListener> newValue) {
        var index = ShellComponentsLookup.EmptyShellsCountListener;
        var component = (EmptyShellsCountListenerComponent)CreateComponent(index, typeof(EmptyShellsCountListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveEmptyShellsCountListener() {
        RemoveComponent(ShellComponentsLookup.EmptyShellsCountListener);
    }
    /// <summary>
    /// Creates the list when the slot is empty, otherwise appends to the stored one. Either way it
    /// finishes with Replace, so the component ends up attached.
    /// </summary>
    public void AddEmptyShellsCountListener(IEmptyShellsCountListener value) {
        var listeners = hasEmptyShellsCountListener
            ? emptyShellsCountListener.value
            : new List<IEmptyShellsCountListener>();
        listeners.Add(value);
        ReplaceEmptyShellsCountListener(listeners);
    }
    /// <summary>
    /// Needs the component present. The default flag detaches the component once the last listener
    /// is gone. Example: [L] minus L leaves [], and the slot is cleared.
    /// </summary>
    public void RemoveEmptyShellsCountListener(IEmptyShellsCountListener value, bool removeComponentWhenEmpty = true) {
        var listeners = emptyShellsCountListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveEmptyShellsCountListener();
        } else {
            ReplaceEmptyShellsCountListener(listeners);
        }
    }
    /// <summary>
    /// Holds an int level. Add throws when a level is already set, so code that may run more than
    /// once should use ReplaceLevel.
    /// </summary>
    public LevelComponent level => (LevelComponent)GetComponent(ShellComponentsLookup.Level);
    public bool hasLevel => HasComponent(ShellComponentsLookup.Level);
    public void AddLevel(int newValue) {
        var index = ShellComponentsLookup.Level;
        var component = (LevelComponent)CreateComponent(index, typeof(LevelComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    /// <summary>
    /// Useful as add-or-update, since ReplaceComponent also fills an empty slot. Example: with no
    /// level, ReplaceLevel(2) attaches one; a second ReplaceLevel(3) swaps it and raises a replace
    /// event.
    /// </summary>
    public void ReplaceLevel(int newValue) {
        var index = ShellComponentsLookup.Level;
        var component = (LevelComponent)CreateComponent(index, typeof(LevelComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveLevel() {
        RemoveComponent(ShellComponentsLookup.Level);
    }
    /// <summary>
    /// Flag for the New component, with the same guard and pool-or-static rule as the other flags.
    /// </summary>
    public bool isNew {
        get => HasComponent(ShellComponentsLookup.New);
        set {
            if (value != isNew) {
                var index = ShellComponentsLookup.New;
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
    /// A separate flag from isNew, with its own slot and its own static fallback instance. Setting
    /// one does not touch the other.
    /// </summary>
    public bool isNewShell {
        get => HasComponent(ShellComponentsLookup.NewShell);
        set {
            if (value != isNewShell) {
                var index = ShellComponentsLookup.NewShell;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : newShellComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
    /// <summary>
    /// Holds an int price. It has no lower bound here, so zero and negative prices are stored as
    /// given.
    /// </summary>
    public NewShellPriceComponent newShellPrice => (NewShellPriceComponent)GetComponent(ShellComponentsLookup.NewShellPrice);
    public bool hasNewShellPrice => HasComponent(ShellComponentsLookup.NewShellPrice);
    public void AddNewShellPrice(int newPrice) {
        var index = ShellComponentsLookup.NewShellPrice;
        var component = (NewShellPriceComponent)CreateComponent(index, typeof(NewShellPriceComponent));
        component.price = newPrice;
        AddComponent(index, component);
    }
    public void ReplaceNewShellPrice(int newPrice) {
        var index = ShellComponentsLookup.NewShellPrice;
        var component = (NewShellPriceComponent)CreateComponent(index, typeof(NewShellPriceComponent));
        component.price = newPrice;
        ReplaceComponent(index, component);
    }
    public void RemoveNewShellPrice() {
        RemoveComponent(ShellComponentsLookup.NewShellPrice);
    }
    /// <summary>
    /// Holds INewShellPriceListener objects. Clearing NewShellPrice does not clear this list, and
    /// removing this list does not affect the price.
    /// </summary>
    public NewShellPriceListenerComponent newShellPriceListener => (NewShellPriceListenerComponent)GetComponent(ShellComponentsLookup.NewShellPriceListener);
    public bool hasNewShellPriceListener => HasComponent(ShellComponentsLookup.NewShellPriceListener);
    public void AddNewShellPriceListener(List<INewShellPriceListener> newValue) {
        var index = ShellComponentsLookup.NewShellPriceListener;
        var component = (NewShellPriceListenerComponent)CreateComponent(index, typeof(NewShellPriceListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceNewShellPriceListener(List<INewShellPriceListener> newValue) {
        var index = ShellComponentsLookup.NewShellPriceListener;
        var component = (NewShellPriceListenerComponent)CreateComponent(index, typeof(NewShellPriceListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveNewShellPriceListener() {
        RemoveComponent(ShellComponentsLookup.NewShellPriceListener);
    }
    public void AddNewShellPriceListener(INewShellPriceListener value) {
        var listeners = hasNewShellPriceListener
            ? newShellPriceListener.value
            : new List<INewShellPriceListener>();
        listeners.Add(value);
        ReplaceNewShellPriceListener(listeners);
    }
    /// <summary>
    /// Reading the list before the component exists throws. With removeComponentWhenEmpty false, an
    /// empty list remains attached.
    /// </summary>
    public void RemoveNewShellPriceListener(INewShellPriceListener value, bool removeComponentWhenEmpty = true) {
        var listeners = newShellPriceListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveNewShellPriceListener();
        } else {
            ReplaceNewShellPriceListener(listeners);
        }
    }
    /// <summary>
    /// Stores a Unity Transform together with a worldPositionStays flag in one component. This
    /// class never changes the Transform hierarchy itself.
    /// </summary>
    public ParentComponent parent => (ParentComponent)GetComponent(ShellComponentsLookup.Parent);
    public bool hasParent => HasComponent(ShellComponentsLookup.Parent);
    /// <summary>
    /// Both values are written before AddComponent. An observer of the added event therefore sees
    /// the parent and the flag together, never one without the other.
    /// </summary>
    public void AddParent(UnityEngine.Transform newValue, bool newWorldPositionStays) {
        var index = ShellComponentsLookup.Parent;
        var component = (ParentComponent)CreateComponent(index, typeof(ParentComponent));
        component.value = newValue;
        component.worldPositionStays = newWorldPositionStays;
        AddComponent(index, component);
    }
    /// <summary>
    /// Replaces both fields at once. To change only worldPositionStays, pass the current
    /// parent.value back in.
    /// </summary>
    public void ReplaceParent(UnityEngine.Transform newValue, bool newWorldPositionStays) {
        var index = ShellComponentsLookup.Parent;
        var component = (ParentComponent)CreateComponent(index, typeof(ParentComponent));
        component.value = newValue;
        component.worldPositionStays = newWorldPositionStays;
        ReplaceComponent(index, component);
    }
    public void RemoveParent() {
        RemoveComponent(ShellComponentsLookup.Parent);
    }
    /// <summary>
    /// Flag for the PoolView component. Setting it true uses a pooled instance, or the shared
    /// static one when the pool is empty.
    /// </summary>
    public bool isPoolView {
        get => HasComponent(ShellComponentsLookup.PoolView);
        set {
            if (value != isPoolView) {
                var index = ShellComponentsLookup.PoolView;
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
    /// Holds two ints, value and maxValue, in one component, so a replace always rewrites both.
    /// </summary>
    public QuantityComponent quantity => (QuantityComponent)GetComponent(ShellComponentsLookup.Quantity);
    public bool hasQuantity => HasComponent(ShellComponentsLookup.Quantity);
    /// <summary>
    /// Stores both numbers as given; nothing here compares them. Example: AddQuantity(7, 5)
    /// attaches value 7 with maxValue 5.
    /// </summary>
    public void AddQuantity(int newValue, int newMaxValue) {
        var index = ShellComponentsLookup.Quantity;
        var component = (QuantityComponent)CreateComponent(index, typeof(QuantityComponent));
        component.value = newValue;
        component.maxValue = newMaxValue;
        AddComponent(index, component);
    }
    /// <summary>
    /// To change only the current amount, pass quantity.maxValue back in. Example: from (2, 5),
    /// ReplaceQuantity(3, quantity.maxValue) gives (3, 5).
    /// </summary>
    public void ReplaceQuantity(int newValue, int newMaxValue) {
        var index = ShellComponentsLookup.Quantity;
        var component = (QuantityComponent)CreateComponent(index, typeof(QuantityComponent));
        component.value = newValue;
        component.maxValue = newMaxValue;
        ReplaceComponent(index, component);
    }
    public void RemoveQuantity() {
        RemoveComponent(ShellComponentsLookup.Quantity);
    }
    /// <summary>
    /// Flag for the Redundant component, with the same guard and pool-or-static rule as the other
    /// flags. This flag and the two Redundant listener lists below sit in separate slots.
    /// </summary>
    public bool isRedundant {
        get => HasComponent(ShellComponentsLookup.Redundant);
        set {
            if (value != isRedundant) {
                var index = ShellComponentsLookup.Redundant;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : redundantComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
    /// <summary>
    /// Holds IRedundantListener objects. Setting or clearing isRedundant neither adds nor removes
    /// this list.
    /// </summary>
    public RedundantListenerComponent redundantListener => (RedundantListenerComponent)GetComponent(ShellComponentsLookup.RedundantListener);
    public bool hasRedundantListener => HasComponent(ShellComponentsLookup.RedundantListener);
    public void AddRedundantListener(List<IRedundantListener> newValue) {
        var index = ShellComponentsLookup.RedundantListener;
        var component = (RedundantListenerComponent)CreateComponent(index, typeof(RedundantListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceRedundantListener(List<IRedundantListener> newValue) {
        var index = ShellComponentsLookup.RedundantListener;
        var component = (RedundantListenerComponent)CreateComponent(index, typeof(RedundantListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveRedundantListener() {
        RemoveComponent(ShellComponentsLookup.RedundantListener);
    }
    public void AddRedundantListener(IRedundantListener value) {
        var listeners = hasRedundantListener
            ? redundantListener.value
            : new List<IRedundantListener>();
        listeners.Add(value);
        ReplaceRedundantListener(listeners);
    }
    public void RemoveRedundantListener(IRedundantListener value, bool removeComponentWhenEmpty = true) {
        var listeners = redundantListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveRedundantListener();
        } else {
            ReplaceRedundantListener(listeners);
        }
    }
    /// <summary>
    /// Holds IRedundantRemovedListener objects, separate from the RedundantListener list, so each
    /// can be registered and cleared on its own.
    /// </summary>
    public RedundantRemovedListenerComponent redundantRemovedListener => (RedundantRemovedListenerComponent)GetComponent(ShellComponentsLookup.RedundantRemovedListener);
    public bool hasRedundantRemovedListener => HasComponent(ShellComponentsLookup.RedundantRemovedListener);
    public void AddRedundantRemovedListener(List<IRedundantRemovedListener> newValue) {
        var index = ShellComponentsLookup.RedundantRemovedListener;
        var component = (RedundantRemovedListenerComponent)CreateComponent(index, typeof(RedundantRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceRedundantRemovedListener(List<IRedundantRemovedListener> newValue) {
        var index = ShellComponentsLookup.RedundantRemovedListener;
        var component = (RedundantRemovedListenerComponent)CreateComponent(index, typeof(RedundantRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveRedundantRemovedListener() {
        RemoveComponent(ShellComponentsLookup.RedundantRemovedListener);
    }
    public void AddRedundantRemovedListener(IRedundantRemovedListener value) {
        var listeners = hasRedundantRemovedListener
            ? redundantRemovedListener.value
            : new List<IRedundantRemovedListener>();
        listeners.Add(value);
        ReplaceRedundantRemovedListener(listeners);
    }
    /// <summary>
    /// Throws when the component is absent. Otherwise it removes the first equal listener, then
    /// either detaches an emptied component or re-replaces the list.
    /// </summary>
    public void RemoveRedundantRemovedListener(IRedundantRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = redundantRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveRedundantRemovedListener();
        } else {
            ReplaceRedundantRemovedListener(listeners);
        }
    }
    /// <summary>
    /// Flag for the Replaced component. Assigning true when it is already set does nothing and
    /// raises no event.
    /// </summary>
    public bool isReplaced {
        get => HasComponent(ShellComponentsLookup.Replaced);
        set {
            if (value != isReplaced) {
                var index = ShellComponentsLookup.Replaced;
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
    /// Holds an int index. No bounds are checked against any list or scroll content, so
    /// out-of-range values are stored unchanged.
    /// </summary>
    public ScrollIndexComponent scrollIndex => (ScrollIndexComponent)GetComponent(ShellComponentsLookup.ScrollIndex);
    public bool hasScrollIndex => HasComponent(ShellComponentsLookup.ScrollIndex);
    public void AddScrollIndex(int newValue) {
        var index = ShellComponentsLookup.ScrollIndex;
        var component = (ScrollIndexComponent)CreateComponent(index, typeof(ScrollIndexComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceScrollIndex(int newValue) {
        var index = ShellComponentsLookup.ScrollIndex;
        var component = (ScrollIndexComponent)CreateComponent(index, typeof(ScrollIndexComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveScrollIndex() {
        RemoveComponent(ShellComponentsLookup.ScrollIndex);
    }
    /// <summary>
    /// Flag for the Selected component. Assigning false when it is already absent returns early
    /// instead of calling RemoveComponent, which would throw.
    /// </summary>
    public bool isSelected {
        get => HasComponent(ShellComponentsLookup.Selected);
        set {
            if (value != isSelected) {
                var index = ShellComponentsLookup.Selected;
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
    /// A separate flag from isSelected, with its own slot and static instance, so the two can be
    /// set independently.
    /// </summary>
    public bool isSelectedSnap {
        get => HasComponent(ShellComponentsLookup.SelectedSnap);
        set {
            if (value != isSelectedSnap) {
                var index = ShellComponentsLookup.SelectedSnap;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : selectedSnapComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
    /// <summary>
    /// Holds IShellAnySelectedListener objects. This is only storage; nothing here checks or reacts
    /// to isSelected.
    /// </summary>
    public ShellAnySelectedListenerComponent shellAnySelectedListener => (ShellAnySelectedListenerComponent)GetComponent(ShellComponentsLookup.ShellAnySelectedListener);
    public bool hasShellAnySelectedListener => HasComponent(ShellComponentsLookup.ShellAnySelectedListener);
    public void AddShellAnySelectedListener(List<IShellAnySelectedListener> newValue) {
        var index = ShellComponentsLookup.ShellAnySelectedListener;
        var component = (ShellAnySelectedListenerComponent)CreateComponent(index, typeof(ShellAnySelectedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceShellAnySelectedListener(List<IShellAnySelectedListener> newValue) {
        var index = ShellComponentsLookup.ShellAnySelectedListener;
        var component = (ShellAnySelectedListenerComponent)CreateComponent(index, typeof(ShellAnySelectedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveShellAnySelectedListener() {
        RemoveComponent(ShellComponentsLookup.ShellAnySelectedListener);
    }
    /// <summary>
    /// Creates the list when none is stored, appends the listener, and finishes with Replace so
    /// that both first registration and later ones raise an event.
    /// </summary>
    public void AddShellAnySelectedListener(IShellAnySelectedListener value) {
        var listeners = hasShellAnySelectedListener
            ? shellAnySelectedListener.value
            : new List<IShellAnySelectedListener>();
        listeners.Add(value);
        ReplaceShellAnySelectedListener(listeners);
    }
    public void RemoveShellAnySelectedListener(IShellAnySelectedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = shellAnySelectedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShellAnySelectedListener();
        } else {
            ReplaceShellAnySelectedListener(listeners);
        }
    }
    /// <summary>
    /// Holds IShellAnySelectedRemovedListener objects in their own slot, separate from the
    /// ShellAnySelectedListener list.
    /// </summary>
    public ShellAnySelectedRemovedListenerComponent shellAnySelectedRemovedListener => (ShellAnySelectedRemovedListenerComponent)GetComponent(ShellComponentsLookup.ShellAnySelectedRemovedListener);
    public bool hasShellAnySelectedRemovedListener => HasComponent(ShellComponentsLookup.ShellAnySelectedRemovedListener);
    public void AddShellAnySelectedRemovedListener(List<IShellAnySelectedRemovedListener> newValue) {
        var index = ShellComponentsLookup.ShellAnySelectedRemovedListener;
        var component = (ShellAnySelectedRemovedListenerComponent)CreateComponent(index, typeof(ShellAnySelectedRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceShellAnySelectedRemovedListener(List<IShellAnySelectedRemovedListener> newValue) {
        var index = ShellComponentsLookup.ShellAnySelectedRemovedListener;
        var component = (ShellAnySelectedRemovedListenerComponent)CreateComponent(index, typeof(ShellAnySelectedRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveShellAnySelectedRemovedListener() {
        RemoveComponent(ShellComponentsLookup.ShellAnySelectedRemovedListener);
    }
    public void AddShellAnySelectedRemovedListener(IShellAnySelectedRemovedListener value) {
        var listeners = hasShellAnySelectedRemovedListener
            ? shellAnySelectedRemovedListener.value
            : new List<IShellAnySelectedRemovedListener>();
        listeners.Add(value);
        ReplaceShellAnySelectedRemovedListener(listeners);
    }
    public void RemoveShellAnySelectedRemovedListener(IShellAnySelectedRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = shellAnySelectedRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShellAnySelectedRemovedListener();
        } else {
            ReplaceShellAnySelectedRemovedListener(listeners);
        }
    }
    /// <summary>
    /// Holds IShellAnySelectedSnapListener objects, one more independent slot with the same add,
    /// replace and remove rules.
    /// </summary>
    public ShellAnySelectedSnapListenerComponent shellAnySelectedSnapListener => (ShellAnySelectedSnapListenerComponent)GetComponent(ShellComponentsLookup.ShellAnySelectedSnapListener);
    public bool hasShellAnySelectedSnapListener => HasComponent(ShellComponentsLookup.ShellAnySelectedSnapListener);
    public void AddShellAnySelectedSnapListener(List<IShellAnySelectedSnapListener> newValue) {
        var index = ShellComponentsLookup.ShellAnySelectedSnapListener;
        var component = (ShellAnySelectedSnapListenerComponent)CreateComponent(index, typeof(ShellAnySelectedSnapListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceShellAnySelectedSnapListener(List<IShellAnySelectedSnapListener> newValue) {
        var index = ShellComponentsLookup.ShellAnySelectedSnapListener;
        var component = (ShellAnySelectedSnapListenerComponent)CreateComponent(index, typeof(ShellAnySelectedSnapListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveShellAnySelectedSnapListener() {
        RemoveComponent(ShellComponentsLookup.ShellAnySelectedSnapListener);
    }
    public void AddShellAnySelectedSnapListener(IShellAnySelectedSnapListener value) {
        var listeners = hasShellAnySelectedSnapListener
            ? shellAnySelectedSnapListener.value
            : new List<IShellAnySelectedSnapListener>();
        listeners.Add(value);
        ReplaceShellAnySelectedSnapListener(listeners);
    }
    /// <summary>
    /// Requires the component. An empty result detaches it unless removeComponentWhenEmpty is
    /// false.
    /// </summary>
    public void RemoveShellAnySelectedSnapListener(IShellAnySelectedSnapListener value, bool removeComponentWhenEmpty = true) {
        var listeners = shellAnySelectedSnapListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShellAnySelectedSnapListener();
        } else {
            ReplaceShellAnySelectedSnapListener(listeners);
        }
    }
    /// <summary>
    /// Holds IShellAnyShopCardHandlerListener objects, kept apart from the ShopCardHandler
    /// component further down.
    /// </summary>
    public ShellAnyShopCardHandlerListenerComponent shellAnyShopCardHandlerListener => (ShellAnyShopCardHandlerListenerComponent)GetComponent(ShellComponentsLookup.ShellAnyShopCardHandlerListener);
    public bool hasShellAnyShopCardHandlerListener => HasComponent(ShellComponentsLookup.ShellAnyShopCardHandlerListener);
    public void AddShellAnyShopCardHandlerListener(List<IShellAnyShopCardHandlerListener> newValue) {
        var index = ShellComponentsLookup.ShellAnyShopCardHandlerListener;
        var component = (ShellAnyShopCardHandlerListenerComponent)CreateComponent(index, typeof(ShellAnyShopCardHandlerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceShellAnyShopCardHandlerListener(List<IShellAnyShopCardHandlerListener> newValue) {
        var index = ShellComponentsLookup.ShellAnyShopCardHandlerListener;
        var component = (ShellAnyShopCardHandlerListenerComponent)CreateComponent(index, typeof(ShellAnyShopCardHandlerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveShellAnyShopCardHandlerListener() {
        RemoveComponent(ShellComponentsLookup.ShellAnyShopCardHandlerListener);
    }
    public void AddShellAnyShopCardHandlerListener(IShellAnyShopCardHandlerListener value) {
        var listeners = hasShellAnyShopCardHandlerListener
            ? shellAnyShopCardHandlerListener.value
            : new List<IShellAnyShopCardHandlerListener>();
        listeners.Add(value);
        ReplaceShellAnyShopCardHandlerListener(listeners);
    }
    public void RemoveShellAnyShopCardHandlerListener(IShellAnyShopCardHandlerListener value, bool removeComponentWhenEmpty = true) {
        var listeners = shellAnyShopCardHandlerListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShellAnyShopCardHandlerListener();
        } else {
            ReplaceShellAnyShopCardHandlerListener(listeners);
        }
    }
    /// <summary>
    /// Holds IShellAnyShopCardHandlerRemovedListener objects, separate from the list above, so each
    /// can be managed on its own.
    /// </summary>
    public ShellAnyShopCardHandlerRemovedListenerComponent shellAnyShopCardHandlerRemovedListener => (ShellAnyShopCardHandlerRemovedListenerComponent)GetComponent(ShellComponentsLookup.ShellAnyShopCardHandlerRemovedListener);
    public bool hasShellAnyShopCardHandlerRemovedListener => HasComponent(ShellComponentsLookup.ShellAnyShopCardHandlerRemovedListener);
    public void AddShellAnyShopCardHandlerRemovedListener(List<IShellAnyShopCardHandlerRemovedListener> newValue) {
        var index = ShellComponentsLookup.ShellAnyShopCardHandlerRemovedListener;
        var component = (ShellAnyShopCardHandlerRemovedListenerComponent)CreateComponent(index, typeof(ShellAnyShopCardHandlerRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceShellAnyShopCardHandlerRemovedListener(List<IShellAnyShopCardHandlerRemovedListener> newValue) {
        var index = ShellComponentsLookup.ShellAnyShopCardHandlerRemovedListener;
        var component = (ShellAnyShopCardHandlerRemovedListenerComponent)CreateComponent(index, typeof(ShellAnyShopCardHandlerRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveShellAnyShopCardHandlerRemovedListener() {
        RemoveComponent(ShellComponentsLookup.ShellAnyShopCardHandlerRemovedListener);
    }
    public void AddShellAnyShopCardHandlerRemovedListener(IShellAnyShopCardHandlerRemovedListener value) {
        var listeners = hasShellAnyShopCardHandlerRemovedListener
            ? shellAnyShopCardHandlerRemovedListener.value
            : new List<IShellAnyShopCardHandlerRemovedListener>();
        listeners.Add(value);
        ReplaceShellAnyShopCardHandlerRemovedListener(listeners);
    }
    public void RemoveShellAnyShopCardHandlerRemovedListener(IShellAnyShopCardHandlerRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = shellAnyShopCardHandlerRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShellAnyShopCardHandlerRemovedListener();
        } else {
            ReplaceShellAnyShopCardHandlerRemovedListener(listeners);
        }
    }
    /// <summary>
    /// Holds IShellAnySlotHandlerListener objects. Its removed-listener counterpart follows in a
    /// slot of its own.
    /// </summary>
    public ShellAnySlotHandlerListenerComponent shellAnySlotHandlerListener => (ShellAnySlotHandlerListenerComponent)GetComponent(ShellComponentsLookup.ShellAnySlotHandlerListener);
    public bool hasShellAnySlotHandlerListener => HasComponent(ShellComponentsLookup.ShellAnySlotHandlerListener);
    public void AddShellAnySlotHandlerListener(List<IShellAnySlotHandlerListener> newValue) {
        var index = ShellComponentsLookup.ShellAnySlotHandlerListener;
        var component = (ShellAnySlotHandlerListenerComponent)CreateComponent(index, typeof(ShellAnySlotHandlerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceShellAnySlotHandlerListener(List<IShellAnySlotHandlerListener> newValue) {
        var index = ShellComponentsLookup.ShellAnySlotHandlerListener;
        var component = (ShellAnySlotHandlerListenerComponent)CreateComponent(index, typeof(ShellAnySlotHandlerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveShellAnySlotHandlerListener() {
        RemoveComponent(ShellComponentsLookup.ShellAnySlotHandlerListener);
    }
    public void AddShellAnySlotHandlerListener(IShellAnySlotHandlerListener value) {
        var listeners = hasShellAnySlotHandlerListener
            ? shellAnySlotHandlerListener.value
            : new List<IShellAnySlotHandlerListener>();
        listeners.Add(value);
        ReplaceShellAnySlotHandlerListener(listeners);
    }
    public void RemoveShellAnySlotHandlerListener(IShellAnySlotHandlerListener value, bool removeComponentWhenEmpty = true) {
        var listeners = shellAnySlotHandlerListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShellAnySlotHandlerListener();
        } else {
            ReplaceShellAnySlotHandlerListener(listeners);
        }
    }
    /// <summary>
    /// Holds IShellAnySlotHandlerRemovedListener objects, with the same presence requirement for
    /// single-listener removal.
    /// </summary>
    public ShellAnySlotHandlerRemovedListenerComponent shellAnySlotHandlerRemovedListener => (ShellAnySlotHandlerRemovedListenerComponent)GetComponent(ShellComponentsLookup.ShellAnySlotHandlerRemovedListener);
    public bool hasShellAnySlotHandlerRemovedListener => HasComponent(ShellComponentsLookup.ShellAnySlotHandlerRemovedListener);
    public void AddShellAnySlotHandlerRemovedListener(List<IShellAnySlotHandlerRemovedListener> newValue) {
        var index = ShellComponentsLookup.ShellAnySlotHandlerRemovedListener;
        var component = (ShellAnySlotHandlerRemovedListenerComponent)CreateComponent(index, typeof(ShellAnySlotHandlerRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceShellAnySlotHandlerRemovedListener(List<IShellAnySlotHandlerRemovedListener> newValue) {
        var index = ShellComponentsLookup.ShellAnySlotHandlerRemovedListener;
        var component = (ShellAnySlotHandlerRemovedListenerComponent)CreateComponent(index, typeof(ShellAnySlotHandlerRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveShellAnySlotHandlerRemovedListener() {
        RemoveComponent(ShellComponentsLookup.ShellAnySlotHandlerRemovedListener);
    }
    public void AddShellAnySlotHandlerRemovedListener(IShellAnySlotHandlerRemovedListener value) {
        var listeners = hasShellAnySlotHandlerRemovedListener
            ? shellAnySlotHandlerRemovedListener.value
            : new List<IShellAnySlotHandlerRemovedListener>();
        listeners.Add(value);
        ReplaceShellAnySlotHandlerRemovedListener(listeners);
    }
    public void RemoveShellAnySlotHandlerRemovedListener(IShellAnySlotHandlerRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = shellAnySlotHandlerRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShellAnySlotHandlerRemovedListener();
        } else {
            ReplaceShellAnySlotHandlerRemovedListener(listeners);
        }
    }
    /// <summary>
    /// Holds IShellAnyUiHandlerListener objects. It shares no slot with the ShellUiHandlerListener
    /// list further down.
    /// </summary>
    public ShellAnyUiHandlerListenerComponent shellAnyUiHandlerListener => (ShellAnyUiHandlerListenerComponent)GetComponent(ShellComponentsLookup.ShellAnyUiHandlerListener);
    public bool hasShellAnyUiHandlerListener => HasComponent(ShellComponentsLookup.ShellAnyUiHandlerListener);
    public void AddShellAnyUiHandlerListener(List<IShellAnyUiHandlerListener> newValue) {
        var index = ShellComponentsLookup.ShellAnyUiHandlerListener;
        var component = (ShellAnyUiHandlerListenerComponent)CreateComponent(index, typeof(ShellAnyUiHandlerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceShellAnyUiHandlerListener(List<IShellAnyUiHandlerListener> newValue) {
        var index = ShellComponentsLookup.ShellAnyUiHandlerListener;
        var component = (ShellAnyUiHandlerListenerComponent)CreateComponent(index, typeof(ShellAnyUiHandlerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveShellAnyUiHandlerListener() {
        RemoveComponent(ShellComponentsLookup.ShellAnyUiHandlerListener);
    }
    public void AddShellAnyUiHandlerListener(IShellAnyUiHandlerListener value) {
        var listeners = hasShellAnyUiHandlerListener
            ? shellAnyUiHandlerListener.value
            : new List<IShellAnyUiHandlerListener>();
        listeners.Add(value);
        ReplaceShellAnyUiHandlerListener(listeners);
    }
    public void RemoveShellAnyUiHandlerListener(IShellAnyUiHandlerListener value, bool removeComponentWhenEmpty = true) {
        var listeners = shellAnyUiHandlerListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShellAnyUiHandlerListener();
        } else {
            ReplaceShellAnyUiHandlerListener(listeners);
        }
    }
    /// <summary>
    /// Holds a Shell value. The reference is stored as given and may be null; nothing here checks
    /// it.
    /// </summary>
    public ShellComponent shell => (ShellComponent)GetComponent(ShellComponentsLookup.Shell);
    public bool hasShell => HasComponent(ShellComponentsLookup.Shell);
    public void AddShell(Shell newValue) {
        var index = ShellComponentsLookup.Shell;
        var component = (ShellComponent)CreateComponent(index, typeof(ShellComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    /// <summary>
    /// Works as add-or-update. A fresh component object takes the slot each time, so a replace
    /// event fires even when the same Shell is passed.
    /// </summary>
    public void ReplaceShell(Shell newValue) {
        var index = ShellComponentsLookup.Shell;
        var component = (ShellComponent)CreateComponent(index, typeof(ShellComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveShell() {
        RemoveComponent(ShellComponentsLookup.Shell);
    }
    /// <summary>
    /// Holds IShellLevelListener objects. Changing the level neither adds to nor removes from this
    /// list.
    /// </summary>
    public ShellLevelListenerComponent shellLevelListener => (ShellLevelListenerComponent)GetComponent(ShellComponentsLookup.ShellLevelListener);
    public bool hasShellLevelListener => HasComponent(ShellComponentsLookup.ShellLevelListener);
    public void AddShellLevelListener(List<IShellLevelListener> newValue) {
        var index = ShellComponentsLookup.ShellLevelListener;
        var component = (ShellLevelListenerComponent)CreateComponent(index, typeof(ShellLevelListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceShellLevelListener(List<IShellLevelListener> newValue) {
        var index = ShellComponentsLookup.ShellLevelListener;
        var component = (ShellLevelListenerComponent)CreateComponent(index, typeof(ShellLevelListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveShellLevelListener() {
        RemoveComponent(ShellComponentsLookup.ShellLevelListener);
    }
    public void AddShellLevelListener(IShellLevelListener value) {
        var listeners = hasShellLevelListener
            ? shellLevelListener.value
            : new List<IShellLevelListener>();
        listeners.Add(value);
        ReplaceShellLevelListener(listeners);
    }
    public void RemoveShellLevelListener(IShellLevelListener value, bool removeComponentWhenEmpty = true) {
        var listeners = shellLevelListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShellLevelListener();
        } else {
            ReplaceShellLevelListener(listeners);
        }
    }
    /// <summary>
    /// Holds IShellLevelRemovedListener objects in a slot separate from ShellLevelListener.
    /// </summary>
    public ShellLevelRemovedListenerComponent shellLevelRemovedListener => (ShellLevelRemovedListenerComponent)GetComponent(ShellComponentsLookup.ShellLevelRemovedListener);
    public bool hasShellLevelRemovedListener => HasComponent(ShellComponentsLookup.ShellLevelRemovedListener);
    public void AddShellLevelRemovedListener(List<IShellLevelRemovedListener> newValue) {
        var index = ShellComponentsLookup.ShellLevelRemovedListener;
        var component = (ShellLevelRemovedListenerComponent)CreateComponent(index, typeof(ShellLevelRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceShellLevelRemovedListener(List<IShellLevelRemovedListener> newValue) {
        var index = ShellComponentsLookup.ShellLevelRemovedListener;
        var component = (ShellLevelRemovedListenerComponent)CreateComponent(index, typeof(ShellLevelRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveShellLevelRemovedListener() {
        RemoveComponent(ShellComponentsLookup.ShellLevelRemovedListener);
    }
    public void AddShellLevelRemovedListener(IShellLevelRemovedListener value) {
        var listeners = hasShellLevelRemovedListener
            ? shellLevelRemovedListener.value
            : new List<IShellLevelRemovedListener>();
        listeners.Add(value);
        ReplaceShellLevelRemovedListener(listeners);
    }
    public void RemoveShellLevelRemovedListener(IShellLevelRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = shellLevelRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShellLevelRemovedListener();
        } else {
            ReplaceShellLevelRemovedListener(listeners);
        }
    }
    /// <summary>
    /// Holds IShellNewListener objects. The list is independent of both the isNew and isNewShell
    /// flags.
    /// </summary>
    public ShellNewListenerComponent shellNewListener => (ShellNewListenerComponent)GetComponent(ShellComponentsLookup.ShellNewListener);
    public bool hasShellNewListener => HasComponent(ShellComponentsLookup.ShellNewListener);
    public void AddShellNewListener(List<IShellNewListener> newValue) {
        var index = ShellComponentsLookup.ShellNewListener;
        var component = (ShellNewListenerComponent)CreateComponent(index, typeof(ShellNewListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceShellNewListener(List<IShellNewListener> newValue) {
        var index = ShellComponentsLookup.ShellNewListener;
        var component = (ShellNewListenerComponent)CreateComponent(index, typeof(ShellNewListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveShellNewListener() {
        RemoveComponent(ShellComponentsLookup.ShellNewListener);
    }
    public void AddShellNewListener(IShellNewListener value) {
        var listeners = hasShellNewListener
            ? shellNewListener.value
            : new List<IShellNewListener>();
        listeners.Add(value);
        ReplaceShellNewListener(listeners);
    }
    public void RemoveShellNewListener(IShellNewListener value, bool removeComponentWhenEmpty = true) {
        var listeners = shellNewListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShellNewListener();
        } else {
            ReplaceShellNewListener(listeners);
        }
    }
    /// <summary>
    /// Holds IShellNewRemovedListener objects, with the same single-listener rules as the other
    /// lists.
    /// </summary>
    public ShellNewRemovedListenerComponent shellNewRemovedListener => (ShellNewRemovedListenerComponent)GetComponent(ShellComponentsLookup.ShellNewRemovedListener);
    public bool hasShellNewRemovedListener => HasComponent(ShellComponentsLookup.ShellNewRemovedListener);
    public void AddShellNewRemovedListener(List<IShellNewRemovedListener> newValue) {
        var index = ShellComponentsLookup.ShellNewRemovedListener;
        var component = (ShellNewRemovedListenerComponent)CreateComponent(index, typeof(ShellNewRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceShellNewRemovedListener(List<IShellNewRemovedListener> newValue) {
        var index = ShellComponentsLookup.ShellNewRemovedListener;
        var component = (ShellNewRemovedListenerComponent)CreateComponent(index, typeof(ShellNewRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveShellNewRemovedListener() {
        RemoveComponent(ShellComponentsLookup.ShellNewRemovedListener);
    }
    public void AddShellNewRemovedListener(IShellNewRemovedListener value) {
        var listeners = hasShellNewRemovedListener
            ? shellNewRemovedListener.value
            : new List<IShellNewRemovedListener>();
        listeners.Add(value);
        ReplaceShellNewRemovedListener(listeners);
    }
    public void RemoveShellNewRemovedListener(IShellNewRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = shellNewRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShellNewRemovedListener();
        } else {
            ReplaceShellNewRemovedListener(listeners);
        }
    }
    /// <summary>
    /// Holds IShellParentListener objects. Replacing Parent does not alter this list.
    /// </summary>
    public ShellParentListenerComponent shellParentListener => (ShellParentListenerComponent)GetComponent(ShellComponentsLookup.ShellParentListener);
    public bool hasShellParentListener => HasComponent(ShellComponentsLookup.ShellParentListener);
    public void AddShellParentListener(List<IShellParentListener> newValue) {
        var index = ShellComponentsLookup.ShellParentListener;
        var component = (ShellParentListenerComponent)CreateComponent(index, typeof(ShellParentListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceShellParentListener(List<IShellParentListener> newValue) {
        var index = ShellComponentsLookup.ShellParentListener;
        var component = (ShellParentListenerComponent)CreateComponent(index, typeof(ShellParentListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveShellParentListener() {
        RemoveComponent(ShellComponentsLookup.ShellParentListener);
    }
    public void AddShellParentListener(IShellParentListener value) {
        var listeners = hasShellParentListener
            ? shellParentListener.value
            : new List<IShellParentListener>();
        listeners.Add(value);
        ReplaceShellParentListener(listeners);
    }
    public void RemoveShellParentListener(IShellParentListener value, bool removeComponentWhenEmpty = true) {
        var listeners = shellParentListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShellParentListener();
        } else {
            ReplaceShellParentListener(listeners);
        }
    }
    /// <summary>
    /// Holds IShellQuantityListener objects. Entries stay registered across any number of quantity
    /// replacements until they are removed.
    /// </summary>
    public ShellQuantityListenerComponent shellQuantityListener => (ShellQuantityListenerComponent)GetComponent(ShellComponentsLookup.ShellQuantityListener);
    public bool hasShellQuantityListener => HasComponent(ShellComponentsLookup.ShellQuantityListener);
    public void AddShellQuantityListener(List<IShellQuantityListener> newValue) {
        var index = ShellComponentsLookup.ShellQuantityListener;
        var component = (ShellQuantityListenerComponent)CreateComponent(index, typeof(ShellQuantityListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceShellQuantityListener(List<IShellQuantityListener> newValue) {
        var index = ShellComponentsLookup.ShellQuantityListener;
        var component = (ShellQuantityListenerComponent)CreateComponent(index, typeof(ShellQuantityListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveShellQuantityListener() {
        RemoveComponent(ShellComponentsLookup.ShellQuantityListener);
    }
    public void AddShellQuantityListener(IShellQuantityListener value) {
        var listeners = hasShellQuantityListener
            ? shellQuantityListener.value
            : new List<IShellQuantityListener>();
        listeners.Add(value);
        ReplaceShellQuantityListener(listeners);
    }
    public void RemoveShellQuantityListener(IShellQuantityListener value, bool removeComponentWhenEmpty = true) {
        var listeners = shellQuantityListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShellQuantityListener();
        } else {
            ReplaceShellQuantityListener(listeners);
        }
    }
    /// <summary>
    /// Holds IShellUiHandlerListener objects, kept apart from the ShellAnyUiHandlerListener list
    /// above.
    /// </summary>
    public ShellUiHandlerListenerComponent shellUiHandlerListener => (ShellUiHandlerListenerComponent)GetComponent(ShellComponentsLookup.ShellUiHandlerListener);
    public bool hasShellUiHandlerListener => HasComponent(ShellComponentsLookup.ShellUiHandlerListener);
    public void AddShellUiHandlerListener(List<IShellUiHandlerListener> newValue) {
        var index = ShellComponentsLookup.ShellUiHandlerListener;
        var component = (ShellUiHandlerListenerComponent)CreateComponent(index, typeof(ShellUiHandlerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceShellUiHandlerListener(List<IShellUiHandlerListener> newValue) {
        var index = ShellComponentsLookup.ShellUiHandlerListener;
        var component = (ShellUiHandlerListenerComponent)CreateComponent(index, typeof(ShellUiHandlerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveShellUiHandlerListener() {
        RemoveComponent(ShellComponentsLookup.ShellUiHandlerListener);
    }
    public void AddShellUiHandlerListener(IShellUiHandlerListener value) {
        var listeners = hasShellUiHandlerListener
            ? shellUiHandlerListener.value
            : new List<IShellUiHandlerListener>();
        listeners.Add(value);
        ReplaceShellUiHandlerListener(listeners);
    }
    public void RemoveShellUiHandlerListener(IShellUiHandlerListener value, bool removeComponentWhenEmpty = true) {
        var listeners = shellUiHandlerListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShellUiHandlerListener();
        } else {
            ReplaceShellUiHandlerListener(listeners);
        }
    }
    /// <summary>
    /// Flag for the Shirt component, following the same guard and pool-or-static rule. The two
    /// Shirt listener lists below are separate slots that are never touched by this setter.
    /// </summary>
    public bool isShirt {
        get => HasComponent(ShellComponentsLookup.Shirt);
        set {
            if (value != isShirt) {
                var index = ShellComponentsLookup.Shirt;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : shirtComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
    /// <summary>
    /// Holds IShirtListener objects. Setting isShirt does not register or clear any listener here.
    /// </summary>
    public ShirtListenerComponent shirtListener => (ShirtListenerComponent)GetComponent(ShellComponentsLookup.ShirtListener);
    public bool hasShirtListener => HasComponent(ShellComponentsLookup.ShirtListener);
    public void AddShirtListener(List<IShirtListener> newValue) {
        var index = ShellComponentsLookup.ShirtListener;
        var component = (ShirtListenerComponent)CreateComponent(index, typeof(ShirtListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceShirtListener(List<IShirtListener> newValue) {
        var index = ShellComponentsLookup.ShirtListener;
        var component = (ShirtListenerComponent)CreateComponent(index, typeof(ShirtListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveShirtListener() {
        RemoveComponent(ShellComponentsLookup.ShirtListener);
    }
    public void AddShirtListener(IShirtListener value) {
        var listeners = hasShirtListener
            ? shirtListener.value
            : new List<IShirtListener>();
        listeners.Add(value);
        ReplaceShirtListener(listeners);
    }
    public void RemoveShirtListener(IShirtListener value, bool removeComponentWhenEmpty = true) {
        var listeners = shirtListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShirtListener();
        } else {
            ReplaceShirtListener(listeners);
        }
    }
    /// <summary>
    /// Holds IShirtRemovedListener objects in a slot separate from ShirtListener.
    /// </summary>
    public ShirtRemovedListenerComponent shirtRemovedListener => (ShirtRemovedListenerComponent)GetComponent(ShellComponentsLookup.ShirtRemovedListener);
    public bool hasShirtRemovedListener => HasComponent(ShellComponentsLookup.ShirtRemovedListener);
    public void AddShirtRemovedListener(List<IShirtRemovedListener> newValue) {
        var index = ShellComponentsLookup.ShirtRemovedListener;
        var component = (ShirtRemovedListenerComponent)CreateComponent(index, typeof(ShirtRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceShirtRemovedListener(List<IShirtRemovedListener> newValue) {
        var index = ShellComponentsLookup.ShirtRemovedListener;
        var component = (ShirtRemovedListenerComponent)CreateComponent(index, typeof(ShirtRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveShirtRemovedListener() {
        RemoveComponent(ShellComponentsLookup.ShirtRemovedListener);
    }
    public void AddShirtRemovedListener(IShirtRemovedListener value) {
        var listeners = hasShirtRemovedListener
            ? shirtRemovedListener.value
            : new List<IShirtRemovedListener>();
        listeners.Add(value);
        ReplaceShirtRemovedListener(listeners);
    }
    public void RemoveShirtRemovedListener(IShirtRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = shirtRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShirtRemovedListener();
        } else {
            ReplaceShirtRemovedListener(listeners);
        }
    }
    /// <summary>
    /// Stores a reference to a ShopEntity under the field name handler. Nothing here checks that
    /// entity's state or that the reference is non-null.
    /// </summary>
    public ShopCardHandlerComponent shopCardHandler => (ShopCardHandlerComponent)GetComponent(ShellComponentsLookup.ShopCardHandler);
    public bool hasShopCardHandler => HasComponent(ShellComponentsLookup.ShopCardHandler);
    public void AddShopCardHandler(ShopEntity newHandler) {
        var index = ShellComponentsLookup.ShopCardHandler;
        var component = (ShopCardHandlerComponent)CreateComponent(index, typeof(ShopCardHandlerComponent));
        component.handler = newHandler;
        AddComponent(index, component);
    }
    public void ReplaceShopCardHandler(ShopEntity newHandler) {
        var index = ShellComponentsLookup.ShopCardHandler;
        var component = (ShopCardHandlerComponent)CreateComponent(index, typeof(ShopCardHandlerComponent));
        component.handler = newHandler;
        ReplaceComponent(index, component);
    }
    public void RemoveShopCardHandler() {
        RemoveComponent(ShellComponentsLookup.ShopCardHandler);
    }
    /// <summary>
    /// Stores a reference to a SlotEntity as handler. Replacing it puts a new component in the slot
    /// and raises a replace event, even for the same entity.
    /// </summary>
    public SlotHandlerComponent slotHandler => (SlotHandlerComponent)GetComponent(ShellComponentsLookup.SlotHandler);
    public bool hasSlotHandler => HasComponent(ShellComponentsLookup.SlotHandler);
    public void AddSlotHandler(SlotEntity newHandler) {
        var index = ShellComponentsLookup.SlotHandler;
        var component = (SlotHandlerComponent)CreateComponent(index, typeof(SlotHandlerComponent));
        component.handler = newHandler;
        AddComponent(index, component);
    }
    public void ReplaceSlotHandler(SlotEntity newHandler) {
        var index = ShellComponentsLookup.SlotHandler;
        var component = (SlotHandlerComponent)CreateComponent(index, typeof(SlotHandlerComponent));
        component.handler = newHandler;
        ReplaceComponent(index, component);
    }
    public void RemoveSlotHandler() {
        RemoveComponent(ShellComponentsLookup.SlotHandler);
    }
    /// <summary>
    /// Stores a reference to a UiEntity as handler. Removing this component drops only the
    /// reference and does not affect the UiEntity.
    /// </summary>
    public UiHandlerComponent uiHandler => (UiHandlerComponent)GetComponent(ShellComponentsLookup.UiHandler);
    public bool hasUiHandler => HasComponent(ShellComponentsLookup.UiHandler);
    public void AddUiHandler(UiEntity newHandler) {
        var index = ShellComponentsLookup.UiHandler;
        var component = (UiHandlerComponent)CreateComponent(index, typeof(UiHandlerComponent));
        component.handler = newHandler;
        AddComponent(index, component);
    }
    public void ReplaceUiHandler(UiEntity newHandler) {
        var index = ShellComponentsLookup.UiHandler;
        var component = (UiHandlerComponent)CreateComponent(index, typeof(UiHandlerComponent));
        component.handler = newHandler;
        ReplaceComponent(index, component);
    }
    public void RemoveUiHandler() {
        RemoveComponent(ShellComponentsLookup.UiHandler);
    }
    /// <summary>
    /// Holds an IView. This class neither creates nor destroys the view; removing the component
    /// only detaches the reference from the entity.
    /// </summary>
    public ViewComponent view => (ViewComponent)GetComponent(ShellComponentsLookup.View);
    public bool hasView => HasComponent(ShellComponentsLookup.View);
    public void AddView(IView newValue) {
        var index = ShellComponentsLookup.View;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceView(IView newValue) {
        var index = ShellComponentsLookup.View;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveView() {
        RemoveComponent(ShellComponentsLookup.View);
    }
    /// <summary>
    /// One shared instance per flag component type, used by the flag setters only when that index's
    /// component pool is empty. Because the field is static, a single object can sit in the slots
    /// of several entities at once.
    /// </summary>
    private static readonly AssetLoadedComponent assetLoadedComponent = new AssetLoadedComponent();
    private static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();
    private static readonly EmptyShellsComponent emptyShellsComponent = new EmptyShellsComponent();
    private static readonly NewComponent newComponent = new NewComponent();
    private static readonly NewShellComponent newShellComponent = new NewShellComponent();
    private static readonly PoolViewComponent poolViewComponent = new PoolViewComponent();
    private static readonly RedundantComponent redundantComponent = new RedundantComponent();
    private static readonly ReplacedComponent replacedComponent = new ReplacedComponent();
    private static readonly SelectedComponent selectedComponent = new SelectedComponent();
    private static readonly SelectedSnapComponent selectedSnapComponent = new SelectedSnapComponent();
    /// <summary>
    /// Follows the same rule as the fields above: the instance is created once and shared by every
    /// ShellEntity through the isShirt setter.
    /// </summary>
    private static readonly ShirtComponent shirtComponent = new ShirtComponent();
}
