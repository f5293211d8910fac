public sealed partial class SoundEntity : Entitas.Entity, IPositionableEntity, IDestroyableEntity, IViewableEntity, IAbilityHandlerEntity, IAssetEntity, IAssetLoadedEntity, IDestroyedEntity, IHandlerEntity, IParentEntity, IPoolViewEntity, IPositionEntity, ITimeRemainingEntity, IUiHandlerEntity, IViewEntity {
    /// <summary>
    /// Reads whatever component sits in the AbilityHandler slot and casts it to
    /// AbilityHandlerComponent. The getter does not test for presence first, so callers check
    /// hasAbilityHandler before reading.
    /// </summary>
    public AbilityHandlerComponent abilityHandler { get { return (AbilityHandlerComponent)GetComponent(SoundComponentsLookup.AbilityHandler); } }
    /// <summary>
    /// Presence test for the AbilityHandler slot. The Add, Replace and Remove methods below each
    /// expect a particular answer from it: false for Add, true for Remove, either for Replace.
    /// </summary>
    public bool hasAbilityHandler { get { return HasComponent(SoundComponentsLookup.AbilityHandler); } }

    /// <summary>
    /// Attaches a new AbilityHandler component that points at the given AbilityEntity. Entitas's
    /// AddComponent rejects an entity that already has this component, so use ReplaceAbilityHandler
    /// when presence is unknown.
    /// </summary>
    public void AddAbilityHandler(AbilityEntity newValue) {
        var index = SoundComponentsLookup.AbilityHandler;
        // CreateComponent can return a recycled instance from this slot's pool instead of a fresh
        // one. The cast holds because the requested type matches the slot.
        var component = (AbilityHandlerComponent)CreateComponent(index, typeof(AbilityHandlerComponent));
        // Assigning the value before AddComponent matters because a pooled instance may still
        // carry a reference from its earlier use. Attaching first would briefly expose that stale
        // entity.
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a fresh component rather than editing the attached one. ReplaceComponent then swaps
    /// it in, or adds it if the slot is empty, and the entity's replace notification fires with the
    /// new instance.
    /// </summary>
    public void ReplaceAbilityHandler(AbilityEntity newValue) {
        var index = SoundComponentsLookup.AbilityHandler;
        var component = (AbilityHandlerComponent)CreateComponent(index, typeof(AbilityHandlerComponent));
        component.value = newValue;
        // Because a distinct instance is passed, Entitas treats this as a real replacement and can
        // return the previous instance to the slot's pool.
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Detaches the AbilityHandler component. Entitas's RemoveComponent expects the component to be
    /// present, so guard with hasAbilityHandler.
    /// </summary>
    public void RemoveAbilityHandler() {
        RemoveComponent(SoundComponentsLookup.AbilityHandler);
    }

    /// <summary>
    /// Asset component accessor. Its single field is called name rather than value, which matters
    /// when reading it as asset.name.
    /// </summary>
    public AssetComponent asset { get { return (AssetComponent)GetComponent(SoundComponentsLookup.Asset); } }
    /// <summary>
    /// Lets callers distinguish a sound with no asset name from one whose name is set.
    /// </summary>
    public bool hasAsset { get { return HasComponent(SoundComponentsLookup.Asset); } }

    /// <summary>
    /// Stores the given string as the asset name without checking it. A null or empty name is
    /// attached exactly as passed.
    /// </summary>
    public void AddAsset(string newName) {
        var index = SoundComponentsLookup.Asset;
        var component = (AssetComponent)CreateComponent(index, typeof(AssetComponent));
        // The field is reassigned here because CreateComponent may return a pooled AssetComponent
        // that still holds another name.
        component.name = newName;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a new AssetComponent carrying the new name, or adds one if none is attached yet.
    /// </summary>
    public void ReplaceAsset(string newName) {
        var index = SoundComponentsLookup.Asset;
        var component = (AssetComponent)CreateComponent(index, typeof(AssetComponent));
        component.name = newName;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the asset name, and it must be present. Code reading asset afterwards has to
    /// re-check hasAsset.
    /// </summary>
    public void RemoveAsset() {
        RemoveComponent(SoundComponentsLookup.Asset);
    }

    /// <summary>
    /// One AssetLoadedComponent instance shared by every SoundEntity. It is used only when this
    /// slot's pool is empty, and the code here sets no field on it, so sharing it carries no
    /// per-entity data.
    /// </summary>
    static readonly AssetLoadedComponent assetLoadedComponent = new AssetLoadedComponent();

    /// <summary>
    /// Exposes the AssetLoaded flag as a bool: true exactly when the component is attached.
    /// </summary>
    public bool isAssetLoaded {
        get { return HasComponent(SoundComponentsLookup.AssetLoaded); }
        set {
            // Skips work when the requested state equals the current one. Without this, setting
            // true twice would call AddComponent on an occupied slot, and setting false twice
            // would remove an absent component.
            if (value != isAssetLoaded) {
                var index = SoundComponentsLookup.AssetLoaded;
                if (value) {
                    // Reuses a previously released instance when one exists, so turning the flag
                    // on repeatedly does not allocate.
                    var componentPool = GetComponentPool(index);
                    // Worked case: with two pooled instances, Pop takes one and one stays in the
                    // pool. With zero, the shared static instance is attached instead.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : assetLoadedComponent;

                    // The flag is now set. Any observers of the entity see a component-added event
                    // for the AssetLoaded slot.
                    AddComponent(index, component);
                } else {
                    // Clearing the flag detaches the component. The earlier equality check
                    // guarantees it is present at this point.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback instance for the Destroyed flag. As with the other flags here, it is used
    /// only when the pool has nothing to pop.
    /// </summary>
    static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();

    /// <summary>
    /// True while a Destroyed component is attached. Whether it is attached is the only state,
    /// because no data is set on it here.
    /// </summary>
    public bool isDestroyed {
        get { return HasComponent(SoundComponentsLookup.Destroyed); }
        set {
            // Same idempotence guard as the other flags. Writing isDestroyed = true on an already
            // flagged entity is a no-op rather than a duplicate add.
            if (value != isDestroyed) {
                var index = SoundComponentsLookup.Destroyed;
                if (value) {
                    // Looks up the recycling stack for the Destroyed slot. Entitas keeps one such
                    // pool per component index.
                    var componentPool = GetComponentPool(index);
                    // Prefers a pooled instance and falls back to the shared static instance, so
                    // no new component object is created here.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyedComponent;

                    // Attaches the chosen instance. Because of the guard above, this runs only
                    // when the flag was previously false.
                    AddComponent(index, component);
                } else {
                    // Runs only when the flag was true, so RemoveComponent always finds the
                    // component here.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Reads the GroupSoundUpdate component. Its data is a field named type, of the nested
    /// GroupSoundUpdateComponent.Type.
    /// </summary>
    public GroupSoundUpdateComponent groupSoundUpdate { get { return (GroupSoundUpdateComponent)GetComponent(SoundComponentsLookup.GroupSoundUpdate); } }
    /// <summary>
    /// Check this before reading groupSoundUpdate or calling RemoveGroupSoundUpdate.
    /// </summary>
    public bool hasGroupSoundUpdate { get { return HasComponent(SoundComponentsLookup.GroupSoundUpdate); } }

    /// <summary>
    /// Attaches a GroupSoundUpdate component holding the given Type. This fails in Entitas if one
    /// is already attached.
    /// </summary>
    public void AddGroupSoundUpdate(GroupSoundUpdateComponent.Type newType) {
        var index = SoundComponentsLookup.GroupSoundUpdate;
        var component = (GroupSoundUpdateComponent)CreateComponent(index, typeof(GroupSoundUpdateComponent));
        // The type field is overwritten on every Add, so a recycled instance from the pool cannot
        // leak its old Type value.
        component.type = newType;
        AddComponent(index, component);
    }

    /// <summary>
    /// Sets the Type whether or not the component exists. A new instance is swapped in, so
    /// listeners observing replacement see the change even if the Type is unchanged.
    /// </summary>
    public void ReplaceGroupSoundUpdate(GroupSoundUpdateComponent.Type newType) {
        var index = SoundComponentsLookup.GroupSoundUpdate;
        var component = (GroupSoundUpdateComponent)CreateComponent(index, typeof(GroupSoundUpdateComponent));
        component.type = newType;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Drops the GroupSoundUpdate component. The caller must know it is present.
    /// </summary>
    public void RemoveGroupSoundUpdate() {
        RemoveComponent(SoundComponentsLookup.GroupSoundUpdate);
    }

    /// <summary>
    /// Listener-list component for GroupSoundUpdate. Its value is a List of
    /// IGroupSoundUpdateListener held by reference.
    /// </summary>
    public GroupSoundUpdateListenerComponent groupSoundUpdateListener { get { return (GroupSoundUpdateListenerComponent)GetComponent(SoundComponentsLookup.GroupSoundUpdateListener); } }
    /// <summary>
    /// False until the first listener is registered, and false again after the last is removed with
    /// removeComponentWhenEmpty left true.
    /// </summary>
    public bool hasGroupSoundUpdateListener { get { return HasComponent(SoundComponentsLookup.GroupSoundUpdateListener); } }

    /// <summary>
    /// Attaches a component wrapping the caller's list itself. Later changes the caller makes to
    /// that list are visible through this component.
    /// </summary>
    public void AddGroupSoundUpdateListener(System.Collections.Generic.List<IGroupSoundUpdateListener> newValue) {
        var index = SoundComponentsLookup.GroupSoundUpdateListener;
        var component = (GroupSoundUpdateListenerComponent)CreateComponent(index, typeof(GroupSoundUpdateListenerComponent));
        // Stores the list reference as given. A null list is accepted here and would only fail
        // when something later enumerates or edits it.
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Installs a new component around the given list. The single-listener helpers below rely on
    /// this to publish each edit of the shared list.
    /// </summary>
    public void ReplaceGroupSoundUpdateListener(System.Collections.Generic.List<IGroupSoundUpdateListener> newValue) {
        var index = SoundComponentsLookup.GroupSoundUpdateListener;
        var component = (GroupSoundUpdateListenerComponent)CreateComponent(index, typeof(GroupSoundUpdateListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the whole listener list at once, however many listeners it holds.
    /// </summary>
    public void RemoveGroupSoundUpdateListener() {
        RemoveComponent(SoundComponentsLookup.GroupSoundUpdateListener);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Registers one listener. It edits the existing list in place, or starts a new one, and then
    /// republishes it through ReplaceGroupSoundUpdateListener.
    /// </summary>
    public void AddGroupSoundUpdateListener(IGroupSoundUpdateListener value) {
        // Reuses the attached list object when present, so listeners registered earlier stay in
        // the same list. Otherwise it begins with an empty list.
        var listeners = hasGroupSoundUpdateListener
            ? groupSoundUpdateListener.value
            : new System.Collections.Generic.List<IGroupSoundUpdateListener>();
        // List.Add does not look for duplicates. Registering the same listener twice stores it
        // twice, and each copy must be removed separately.
        listeners.Add(value);
        // Replace is used in both branches because it also adds when the slot is empty. The first
        // listener creates the component and later ones replace it with a new wrapper around the
        // same list.
        ReplaceGroupSoundUpdateListener(listeners);
    }

    /// <summary>
    /// Unregisters one listener. It reads groupSoundUpdateListener without checking
    /// hasGroupSoundUpdateListener, so the component must already be attached.
    /// </summary>
    public void RemoveGroupSoundUpdateListener(IGroupSoundUpdateListener value, bool removeComponentWhenEmpty = true) {
        var listeners = groupSoundUpdateListener.value;
        // List.Remove deletes only the first matching entry and leaves the list unchanged if the
        // listener was not registered.
        listeners.Remove(value);
        // Worked case: list [a, b], remove a, giving [b] with Count 1, so it is replaced. Then
        // remove b, giving Count 0, so the component is dropped. With removeComponentWhenEmpty
        // false, the empty list stays attached.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGroupSoundUpdateListener();
        } else {
            // Republishes the edited list, even if nothing was removed, so replace observers run
            // after every call that keeps the component.
            ReplaceGroupSoundUpdateListener(listeners);
        }
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Reads the Handler component, whose value is a CarEntity reference.
    /// </summary>
    public HandlerComponent handler { get { return (HandlerComponent)GetComponent(SoundComponentsLookup.Handler); } }
    /// <summary>
    /// Guard for handler and RemoveHandler. A sound without a handler simply lacks this component.
    /// </summary>
    public bool hasHandler { get { return HasComponent(SoundComponentsLookup.Handler); } }

    /// <summary>
    /// Links this sound to a CarEntity by storing the reference in a new Handler component. This
    /// fails in Entitas if one is already present.
    /// </summary>
    public void AddHandler(CarEntity newValue) {
        var index = SoundComponentsLookup.Handler;
        var component = (HandlerComponent)CreateComponent(index, typeof(HandlerComponent));
        // Stores the CarEntity reference exactly as given. A null reference is not rejected here.
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Repoints the handler to another CarEntity, or sets it for the first time, by swapping in a
    /// fresh component.
    /// </summary>
    public void ReplaceHandler(CarEntity newValue) {
        var index = SoundComponentsLookup.Handler;
        var component = (HandlerComponent)CreateComponent(index, typeof(HandlerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Clears the handler link. The Handler component must be attached.
    /// </summary>
    public void RemoveHandler() {
        RemoveComponent(SoundComponentsLookup.Handler);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Parent component accessor. It carries a Transform in value and a worldPositionStays flag.
    /// </summary>
    public ParentComponent parent { get { return (ParentComponent)GetComponent(SoundComponentsLookup.Parent); } }
    /// <summary>
    /// Check before reading parent, because the getter casts without testing for presence.
    /// </summary>
    public bool hasParent { get { return HasComponent(SoundComponentsLookup.Parent); } }

    /// <summary>
    /// Attaches a Parent component. Both fields are set before attaching so observers see a
    /// complete pair.
    /// </summary>
    public void AddParent(UnityEngine.Transform newValue, bool newWorldPositionStays) {
        var index = SoundComponentsLookup.Parent;
        var component = (ParentComponent)CreateComponent(index, typeof(ParentComponent));
        component.value = newValue;
        // The bool has to be written explicitly too, because a pooled instance could otherwise
        // keep the previous entity's flag.
        component.worldPositionStays = newWorldPositionStays;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces both parent fields together. There is no overload that changes only one of them, so
    /// pass the current Transform to change just the flag.
    /// </summary>
    public void ReplaceParent(UnityEngine.Transform newValue, bool newWorldPositionStays) {
        var index = SoundComponentsLookup.Parent;
        var component = (ParentComponent)CreateComponent(index, typeof(ParentComponent));
        component.value = newValue;
        component.worldPositionStays = newWorldPositionStays;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the parent information entirely, and it must be present.
    /// </summary>
    public void RemoveParent() {
        RemoveComponent(SoundComponentsLookup.Parent);
    }
}

public sealed partial class SoundEntity {

    /// <summary>
    /// Shared fallback instance for the PoolView flag, used only when its pool is empty.
    /// </summary>
    static readonly PoolViewComponent poolViewComponent = new PoolViewComponent();

    /// <summary>
    /// PoolView flag: true exactly when its component is attached.
    /// </summary>
    public bool isPoolView {
        get { return HasComponent(SoundComponentsLookup.PoolView); }
        set {
            // Prevents a duplicate add or a removal of an absent component when the same value is
            // assigned twice in a row.
            if (value != isPoolView) {
                var index = SoundComponentsLookup.PoolView;
                if (value) {
                    // Fetches this slot's pool of released PoolView instances.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : poolViewComponent;

                    // Adds the flag component. The guard means the slot was empty.
                    AddComponent(index, component);
                } else {
                    // Clears the flag. The guard means the component is there.
                    RemoveComponent(index);
                }
            }
        }
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Position component accessor. Its value is a Vector3.
    /// </summary>
    public PositionComponent position { get { return (PositionComponent)GetComponent(SoundComponentsLookup.Position); } }
    /// <summary>
    /// True when this sound carries a position.
    /// </summary>
    public bool hasPosition { get { return HasComponent(SoundComponentsLookup.Position); } }

    /// <summary>
    /// Vector3 is a struct, so the position is copied into the component. Later edits to the
    /// caller's variable do not move the sound.
    /// </summary>
    public void AddPosition(UnityEngine.Vector3 newValue) {
        var index = SoundComponentsLookup.Position;
        var component = (PositionComponent)CreateComponent(index, typeof(PositionComponent));
        // Overwrites any position left on a recycled component before it becomes visible on this
        // entity.
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Moves the sound by swapping in a new Position component, or adds one if the sound had none.
    /// </summary>
    public void ReplacePosition(UnityEngine.Vector3 newValue) {
        var index = SoundComponentsLookup.Position;
        var component = (PositionComponent)CreateComponent(index, typeof(PositionComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the position. Guard with hasPosition.
    /// </summary>
    public void RemovePosition() {
        RemoveComponent(SoundComponentsLookup.Position);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Listener list for AbilityHandler removal, stored as a List of
    /// ISoundAbilityHandlerRemovedListener.
    /// </summary>
    public SoundAbilityHandlerRemovedListenerComponent soundAbilityHandlerRemovedListener { get { return (SoundAbilityHandlerRemovedListenerComponent)GetComponent(SoundComponentsLookup.SoundAbilityHandlerRemovedListener); } }
    /// <summary>
    /// Tells whether any AbilityHandler-removed listener list is attached. Do not call the
    /// single-listener remove helper when this is false.
    /// </summary>
    public bool hasSoundAbilityHandlerRemovedListener { get { return HasComponent(SoundComponentsLookup.SoundAbilityHandlerRemovedListener); } }

    /// <summary>
    /// Wraps the caller's list directly, so the component and caller share one list instance.
    /// </summary>
    public void AddSoundAbilityHandlerRemovedListener(System.Collections.Generic.List<ISoundAbilityHandlerRemovedListener> newValue) {
        var index = SoundComponentsLookup.SoundAbilityHandlerRemovedListener;
        var component = (SoundAbilityHandlerRemovedListenerComponent)CreateComponent(index, typeof(SoundAbilityHandlerRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Publishes the given list in a fresh component. The single-listener helpers call this after
    /// each in-place edit.
    /// </summary>
    public void ReplaceSoundAbilityHandlerRemovedListener(System.Collections.Generic.List<ISoundAbilityHandlerRemovedListener> newValue) {
        var index = SoundComponentsLookup.SoundAbilityHandlerRemovedListener;
        var component = (SoundAbilityHandlerRemovedListenerComponent)CreateComponent(index, typeof(SoundAbilityHandlerRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Drops the whole list of AbilityHandler-removed listeners at once.
    /// </summary>
    public void RemoveSoundAbilityHandlerRemovedListener() {
        RemoveComponent(SoundComponentsLookup.SoundAbilityHandlerRemovedListener);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Adds one AbilityHandler-removed listener, creating the list on first use.
    /// </summary>
    public void AddSoundAbilityHandlerRemovedListener(ISoundAbilityHandlerRemovedListener value) {
        // Takes the existing list when present so earlier registrations are kept. Otherwise it
        // starts empty.
        var listeners = hasSoundAbilityHandlerRemovedListener
            ? soundAbilityHandlerRemovedListener.value
            : new System.Collections.Generic.List<ISoundAbilityHandlerRemovedListener>();
        // No duplicate check: the same listener added twice is held twice.
        listeners.Add(value);
        // Replace covers both the first registration, where it adds the component, and later ones,
        // where it swaps in a new wrapper.
        ReplaceSoundAbilityHandlerRemovedListener(listeners);
    }

    /// <summary>
    /// Removes one listener. The list is read without a presence check, so the component must
    /// exist.
    /// </summary>
    public void RemoveSoundAbilityHandlerRemovedListener(ISoundAbilityHandlerRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = soundAbilityHandlerRemovedListener.value;
        // Removes the first equal entry only. A listener that is not in the list leaves it
        // untouched.
        listeners.Remove(value);
        // Worked case: from [x], removing x leaves Count 0, so the component is removed, unless
        // removeComponentWhenEmpty is false, in which case an empty list stays attached.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSoundAbilityHandlerRemovedListener();
        } else {
            // Republishes the list after the edit, including when the listener was not found.
            ReplaceSoundAbilityHandlerRemovedListener(listeners);
        }
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Listener list component for AnyUiHandler events on this sound.
    /// </summary>
    public SoundAnyUiHandlerListenerComponent soundAnyUiHandlerListener { get { return (SoundAnyUiHandlerListenerComponent)GetComponent(SoundComponentsLookup.SoundAnyUiHandlerListener); } }
    /// <summary>
    /// False until the first AnyUiHandler listener is registered.
    /// </summary>
    public bool hasSoundAnyUiHandlerListener { get { return HasComponent(SoundComponentsLookup.SoundAnyUiHandlerListener); } }

    /// <summary>
    /// Attaches the given list by reference.
    /// </summary>
    public void AddSoundAnyUiHandlerListener(System.Collections.Generic.List<ISoundAnyUiHandlerListener> newValue) {
        var index = SoundComponentsLookup.SoundAnyUiHandlerListener;
        var component = (SoundAnyUiHandlerListenerComponent)CreateComponent(index, typeof(SoundAnyUiHandlerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a component around the given list, adding it if none exists.
    /// </summary>
    public void ReplaceSoundAnyUiHandlerListener(System.Collections.Generic.List<ISoundAnyUiHandlerListener> newValue) {
        var index = SoundComponentsLookup.SoundAnyUiHandlerListener;
        var component = (SoundAnyUiHandlerListenerComponent)CreateComponent(index, typeof(SoundAnyUiHandlerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the AnyUiHandler listener list in one step.
    /// </summary>
    public void RemoveSoundAnyUiHandlerListener() {
        RemoveComponent(SoundComponentsLookup.SoundAnyUiHandlerListener);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Registers one AnyUiHandler listener by appending to the shared list and republishing it.
    /// </summary>
    public void AddSoundAnyUiHandlerListener(ISoundAnyUiHandlerListener value) {
        // Reuses the existing list so earlier listeners stay registered.
        var listeners = hasSoundAnyUiHandlerListener
            ? soundAnyUiHandlerListener.value
            : new System.Collections.Generic.List<ISoundAnyUiHandlerListener>();
        // Appends without de-duplicating.
        listeners.Add(value);
        // The first call adds the component through Replace, and later calls replace it.
        ReplaceSoundAnyUiHandlerListener(listeners);
    }

    /// <summary>
    /// Unregisters one AnyUiHandler listener. The component must already be attached.
    /// </summary>
    public void RemoveSoundAnyUiHandlerListener(ISoundAnyUiHandlerListener value, bool removeComponentWhenEmpty = true) {
        var listeners = soundAnyUiHandlerListener.value;
        // Removes the first match only. An unknown listener changes nothing.
        listeners.Remove(value);
        // When removeComponentWhenEmpty is true and nothing is left, the component itself is
        // removed, so hasSoundAnyUiHandlerListener becomes false.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSoundAnyUiHandlerListener();
        } else {
            // Otherwise the edited list is republished, even if it is now empty.
            ReplaceSoundAnyUiHandlerListener(listeners);
        }
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// SoundCategory accessor. Its value is a SoundCategoryType.
    /// </summary>
    public SoundCategoryComponent soundCategory { get { return (SoundCategoryComponent)GetComponent(SoundComponentsLookup.SoundCategory); } }
    /// <summary>
    /// Guard for reading soundCategory or removing it.
    /// </summary>
    public bool hasSoundCategory { get { return HasComponent(SoundComponentsLookup.SoundCategory); } }

    /// <summary>
    /// Attaches a category. Use ReplaceSoundCategory if one may already be set.
    /// </summary>
    public void AddSoundCategory(SoundCategoryType newValue) {
        var index = SoundComponentsLookup.SoundCategory;
        var component = (SoundCategoryComponent)CreateComponent(index, typeof(SoundCategoryComponent));
        // The category is assigned before attaching, so a pooled instance's old category is never
        // exposed.
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Changes or sets the category by swapping in a new component.
    /// </summary>
    public void ReplaceSoundCategory(SoundCategoryType newValue) {
        var index = SoundComponentsLookup.SoundCategory;
        var component = (SoundCategoryComponent)CreateComponent(index, typeof(SoundCategoryComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the category. The component must be present.
    /// </summary>
    public void RemoveSoundCategory() {
        RemoveComponent(SoundComponentsLookup.SoundCategory);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// SoundChangeVolumeDuration accessor. Its value is a float.
    /// </summary>
    public SoundChangeVolumeDurationComponent soundChangeVolumeDuration { get { return (SoundChangeVolumeDurationComponent)GetComponent(SoundComponentsLookup.SoundChangeVolumeDuration); } }
    /// <summary>
    /// True when a volume-change duration is attached.
    /// </summary>
    public bool hasSoundChangeVolumeDuration { get { return HasComponent(SoundComponentsLookup.SoundChangeVolumeDuration); } }

    /// <summary>
    /// Stores the float as given. Zero and negative values are not rejected here.
    /// </summary>
    public void AddSoundChangeVolumeDuration(float newValue) {
        var index = SoundComponentsLookup.SoundChangeVolumeDuration;
        var component = (SoundChangeVolumeDurationComponent)CreateComponent(index, typeof(SoundChangeVolumeDurationComponent));
        component.value = newValue;
        // Attaching after assignment means observers see the final duration.
        AddComponent(index, component);
    }

    /// <summary>
    /// Updates the duration, or adds it, with a new component instance.
    /// </summary>
    public void ReplaceSoundChangeVolumeDuration(float newValue) {
        var index = SoundComponentsLookup.SoundChangeVolumeDuration;
        var component = (SoundChangeVolumeDurationComponent)CreateComponent(index, typeof(SoundChangeVolumeDurationComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the duration, and it must be present.
    /// </summary>
    public void RemoveSoundChangeVolumeDuration() {
        RemoveComponent(SoundComponentsLookup.SoundChangeVolumeDuration);
    }
}

public sealed partial class SoundEntity {

    /// <summary>
    /// Shared fallback instance for the Sound flag, used when the pool has no released instance.
    /// </summary>
    static readonly SoundComponent soundComponent = new SoundComponent();

    /// <summary>
    /// Sound flag: true exactly when the component is attached.
    /// </summary>
    public bool isSound {
        get { return HasComponent(SoundComponentsLookup.Sound); }
        set {
            // Idempotence guard, so repeated assignments of the same value do not hit Entitas's
            // duplicate-add or missing-remove checks.
            if (value != isSound) {
                var index = SoundComponentsLookup.Sound;
                if (value) {
                    // This slot's recycling stack.
                    var componentPool = GetComponentPool(index);
                    // Pops a pooled instance when Count is above zero. Otherwise the shared static
                    // instance is used.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : soundComponent;

                    // Attaches the flag component. Reached only when the flag was false.
                    AddComponent(index, component);
                } else {
                    // Detaches it. Reached only when the flag was true.
                    RemoveComponent(index);
                }
            }
        }
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// SoundDelay accessor. Its value is a float.
    /// </summary>
    public SoundDelayComponent soundDelay { get { return (SoundDelayComponent)GetComponent(SoundComponentsLookup.SoundDelay); } }
    /// <summary>
    /// Check before reading soundDelay, because the getter does not test for presence.
    /// </summary>
    public bool hasSoundDelay { get { return HasComponent(SoundComponentsLookup.SoundDelay); } }

    /// <summary>
    /// Attaches a delay value. Entitas rejects this if a delay is already attached.
    /// </summary>
    public void AddSoundDelay(float newValue) {
        var index = SoundComponentsLookup.SoundDelay;
        var component = (SoundDelayComponent)CreateComponent(index, typeof(SoundDelayComponent));
        // Overwrites any float left on a recycled instance.
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Sets the delay whether or not one exists, through a fresh component.
    /// </summary>
    public void ReplaceSoundDelay(float newValue) {
        var index = SoundComponentsLookup.SoundDelay;
        var component = (SoundDelayComponent)CreateComponent(index, typeof(SoundDelayComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the delay, and it must be present.
    /// </summary>
    public void RemoveSoundDelay() {
        RemoveComponent(SoundComponentsLookup.SoundDelay);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Listener list for SoundDelay removal.
    /// </summary>
    public SoundDelayRemovedListenerComponent soundDelayRemovedListener { get { return (SoundDelayRemovedListenerComponent)GetComponent(SoundComponentsLookup.SoundDelayRemovedListener); } }
    /// <summary>
    /// True while any list of delay-removed listeners is attached, even an empty one kept with
    /// removeComponentWhenEmpty false.
    /// </summary>
    public bool hasSoundDelayRemovedListener { get { return HasComponent(SoundComponentsLookup.SoundDelayRemovedListener); } }

    /// <summary>
    /// Wraps the caller's list without copying it.
    /// </summary>
    public void AddSoundDelayRemovedListener(System.Collections.Generic.List<ISoundDelayRemovedListener> newValue) {
        var index = SoundComponentsLookup.SoundDelayRemovedListener;
        var component = (SoundDelayRemovedListenerComponent)CreateComponent(index, typeof(SoundDelayRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Republishes the given list in a new component.
    /// </summary>
    public void ReplaceSoundDelayRemovedListener(System.Collections.Generic.List<ISoundDelayRemovedListener> newValue) {
        var index = SoundComponentsLookup.SoundDelayRemovedListener;
        var component = (SoundDelayRemovedListenerComponent)CreateComponent(index, typeof(SoundDelayRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Drops all delay-removed listeners together.
    /// </summary>
    public void RemoveSoundDelayRemovedListener() {
        RemoveComponent(SoundComponentsLookup.SoundDelayRemovedListener);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Registers one delay-removed listener.
    /// </summary>
    public void AddSoundDelayRemovedListener(ISoundDelayRemovedListener value) {
        // Continues the existing list when attached. Otherwise it begins a new one.
        var listeners = hasSoundDelayRemovedListener
            ? soundDelayRemovedListener.value
            : new System.Collections.Generic.List<ISoundDelayRemovedListener>();
        // Duplicates are allowed by List.Add.
        listeners.Add(value);
        // Replace adds the component on first use and swaps it afterwards.
        ReplaceSoundDelayRemovedListener(listeners);
    }

    /// <summary>
    /// Unregisters one delay-removed listener. The list must be attached.
    /// </summary>
    public void RemoveSoundDelayRemovedListener(ISoundDelayRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = soundDelayRemovedListener.value;
        // Only the first matching entry goes. An absent listener changes nothing.
        listeners.Remove(value);
        // An empty list removes the component only when removeComponentWhenEmpty is true.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSoundDelayRemovedListener();
        } else {
            // Republishes the list in every other case.
            ReplaceSoundDelayRemovedListener(listeners);
        }
    }
}

public sealed partial class SoundEntity {

    /// <summary>
    /// Shared fallback instance for the SoundGroup flag.
    /// </summary>
    static readonly SoundGroupComponent soundGroupComponent = new SoundGroupComponent();

    /// <summary>
    /// SoundGroup flag: true while its component is attached.
    /// </summary>
    public bool isSoundGroup {
        get { return HasComponent(SoundComponentsLookup.SoundGroup); }
        set {
            // Repeated writes of the same value are ignored, which keeps the add and remove calls
            // below balanced.
            if (value != isSoundGroup) {
                var index = SoundComponentsLookup.SoundGroup;
                if (value) {
                    // This slot's recycling stack.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : soundGroupComponent;

                    // Adds the flag.
                    AddComponent(index, component);
                } else {
                    // Removes the flag.
                    RemoveComponent(index);
                }
            }
        }
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Listener list for Handler removal on this sound.
    /// </summary>
    public SoundHandlerRemovedListenerComponent soundHandlerRemovedListener { get { return (SoundHandlerRemovedListenerComponent)GetComponent(SoundComponentsLookup.SoundHandlerRemovedListener); } }
    /// <summary>
    /// Presence test for the Handler-removed listener list.
    /// </summary>
    public bool hasSoundHandlerRemovedListener { get { return HasComponent(SoundComponentsLookup.SoundHandlerRemovedListener); } }

    /// <summary>
    /// Attaches the caller's list by reference.
    /// </summary>
    public void AddSoundHandlerRemovedListener(System.Collections.Generic.List<ISoundHandlerRemovedListener> newValue) {
        var index = SoundComponentsLookup.SoundHandlerRemovedListener;
        var component = (SoundHandlerRemovedListenerComponent)CreateComponent(index, typeof(SoundHandlerRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Installs a new component around the given list.
    /// </summary>
    public void ReplaceSoundHandlerRemovedListener(System.Collections.Generic.List<ISoundHandlerRemovedListener> newValue) {
        var index = SoundComponentsLookup.SoundHandlerRemovedListener;
        var component = (SoundHandlerRemovedListenerComponent)CreateComponent(index, typeof(SoundHandlerRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the entire Handler-removed listener list.
    /// </summary>
    public void RemoveSoundHandlerRemovedListener() {
        RemoveComponent(SoundComponentsLookup.SoundHandlerRemovedListener);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Adds one Handler-removed listener and republishes the list.
    /// </summary>
    public void AddSoundHandlerRemovedListener(ISoundHandlerRemovedListener value) {
        // Keeps earlier registrations by reusing the attached list.
        var listeners = hasSoundHandlerRemovedListener
            ? soundHandlerRemovedListener.value
            : new System.Collections.Generic.List<ISoundHandlerRemovedListener>();
        // No duplicate check.
        listeners.Add(value);
        // Replace covers both the first and later registrations.
        ReplaceSoundHandlerRemovedListener(listeners);
    }

    /// <summary>
    /// Removes one listener. This requires the component, since the list is read unchecked.
    /// </summary>
    public void RemoveSoundHandlerRemovedListener(ISoundHandlerRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = soundHandlerRemovedListener.value;
        // First occurrence only.
        listeners.Remove(value);
        // Worked case: [h, h] after two identical adds. One remove leaves [h], Count 1, so it is
        // replaced. A second remove leaves Count 0, so the component is removed.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSoundHandlerRemovedListener();
        } else {
            // Republished even when unchanged.
            ReplaceSoundHandlerRemovedListener(listeners);
        }
    }
}

public sealed partial class SoundEntity {

    /// <summary>
    /// Shared fallback instance for the SoundLooping flag.
    /// </summary>
    static readonly SoundLoopingComponent soundLoopingComponent = new SoundLoopingComponent();

    /// <summary>
    /// SoundLooping flag: true while the component is attached.
    /// </summary>
    public bool isSoundLooping {
        get { return HasComponent(SoundComponentsLookup.SoundLooping); }
        set {
            // Same-value writes are skipped.
            if (value != isSoundLooping) {
                var index = SoundComponentsLookup.SoundLooping;
                if (value) {
                    // Prefers recycled instances from this slot's pool.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : soundLoopingComponent;

                    // Sets the flag.
                    AddComponent(index, component);
                } else {
                    // Clears the flag.
                    RemoveComponent(index);
                }
            }
        }
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Listener list for SoundLooping changes.
    /// </summary>
    public SoundLoopingListenerComponent soundLoopingListener { get { return (SoundLoopingListenerComponent)GetComponent(SoundComponentsLookup.SoundLoopingListener); } }
    /// <summary>
    /// Presence test for the looping listener list.
    /// </summary>
    public bool hasSoundLoopingListener { get { return HasComponent(SoundComponentsLookup.SoundLoopingListener); } }

    /// <summary>
    /// Stores the caller's list directly.
    /// </summary>
    public void AddSoundLoopingListener(System.Collections.Generic.List<ISoundLoopingListener> newValue) {
        var index = SoundComponentsLookup.SoundLoopingListener;
        var component = (SoundLoopingListenerComponent)CreateComponent(index, typeof(SoundLoopingListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Wraps the given list in a new component and swaps it in.
    /// </summary>
    public void ReplaceSoundLoopingListener(System.Collections.Generic.List<ISoundLoopingListener> newValue) {
        var index = SoundComponentsLookup.SoundLoopingListener;
        var component = (SoundLoopingListenerComponent)CreateComponent(index, typeof(SoundLoopingListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes all looping listeners at once.
    /// </summary>
    public void RemoveSoundLoopingListener() {
        RemoveComponent(SoundComponentsLookup.SoundLoopingListener);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Registers one looping listener.
    /// </summary>
    public void AddSoundLoopingListener(ISoundLoopingListener value) {
        // Reuses the attached list, or creates one on the first registration.
        var listeners = hasSoundLoopingListener
            ? soundLoopingListener.value
            : new System.Collections.Generic.List<ISoundLoopingListener>();
        // Duplicates are kept.
        listeners.Add(value);
        // Publishes the edited list through Replace.
        ReplaceSoundLoopingListener(listeners);
    }

    /// <summary>
    /// Unregisters one looping listener. The component must already be present.
    /// </summary>
    public void RemoveSoundLoopingListener(ISoundLoopingListener value, bool removeComponentWhenEmpty = true) {
        var listeners = soundLoopingListener.value;
        // Removes the first match, if any.
        listeners.Remove(value);
        // Removes the component only when allowed and the list is now empty.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSoundLoopingListener();
        } else {
            // Otherwise republishes the list.
            ReplaceSoundLoopingListener(listeners);
        }
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Listener list for SoundLooping removal.
    /// </summary>
    public SoundLoopingRemovedListenerComponent soundLoopingRemovedListener { get { return (SoundLoopingRemovedListenerComponent)GetComponent(SoundComponentsLookup.SoundLoopingRemovedListener); } }
    /// <summary>
    /// True while a looping-removed listener list is attached.
    /// </summary>
    public bool hasSoundLoopingRemovedListener { get { return HasComponent(SoundComponentsLookup.SoundLoopingRemovedListener); } }

    /// <summary>
    /// Attaches the caller's list without copying.
    /// </summary>
    public void AddSoundLoopingRemovedListener(System.Collections.Generic.List<ISoundLoopingRemovedListener> newValue) {
        var index = SoundComponentsLookup.SoundLoopingRemovedListener;
        var component = (SoundLoopingRemovedListenerComponent)CreateComponent(index, typeof(SoundLoopingRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a component around the given list.
    /// </summary>
    public void ReplaceSoundLoopingRemovedListener(System.Collections.Generic.List<ISoundLoopingRemovedListener> newValue) {
        var index = SoundComponentsLookup.SoundLoopingRemovedListener;
        var component = (SoundLoopingRemovedListenerComponent)CreateComponent(index, typeof(SoundLoopingRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the looping-removed listener list.
    /// </summary>
    public void RemoveSoundLoopingRemovedListener() {
        RemoveComponent(SoundComponentsLookup.SoundLoopingRemovedListener);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Adds one looping-removed listener.
    /// </summary>
    public void AddSoundLoopingRemovedListener(ISoundLoopingRemovedListener value) {
        // Reuses the existing list when present.
        var listeners = hasSoundLoopingRemovedListener
            ? soundLoopingRemovedListener.value
            : new System.Collections.Generic.List<ISoundLoopingRemovedListener>();
        // No de-duplication.
        listeners.Add(value);
        // The first use adds the component, and later uses replace it.
        ReplaceSoundLoopingRemovedListener(listeners);
    }

    /// <summary>
    /// Removes one looping-removed listener. The list must exist.
    /// </summary>
    public void RemoveSoundLoopingRemovedListener(ISoundLoopingRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = soundLoopingRemovedListener.value;
        // First match only, and no effect if absent.
        listeners.Remove(value);
        // With the default flag, an emptied list takes the component away with it.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSoundLoopingRemovedListener();
        } else {
            // Republishes the remaining list.
            ReplaceSoundLoopingRemovedListener(listeners);
        }
    }
}

public sealed partial class SoundEntity {

    /// <summary>
    /// Shared fallback instance for the SoundMusic flag.
    /// </summary>
    static readonly SoundMusicComponent soundMusicComponent = new SoundMusicComponent();

    /// <summary>
    /// SoundMusic flag: true while its component is attached.
    /// </summary>
    public bool isSoundMusic {
        get { return HasComponent(SoundComponentsLookup.SoundMusic); }
        set {
            // Guard against re-adding or re-removing on a same-value write.
            if (value != isSoundMusic) {
                var index = SoundComponentsLookup.SoundMusic;
                if (value) {
                    // Takes a pooled instance first.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : soundMusicComponent;

                    // Attaches the flag.
                    AddComponent(index, component);
                } else {
                    // Detaches the flag.
                    RemoveComponent(index);
                }
            }
        }
    }
}

public sealed partial class SoundEntity {

    /// <summary>
    /// Shared fallback instance for the SoundMuted flag.
    /// </summary>
    static readonly SoundMutedComponent soundMutedComponent = new SoundMutedComponent();

    /// <summary>
    /// SoundMuted flag: presence of the component is the state.
    /// </summary>
    public bool isSoundMuted {
        get { return HasComponent(SoundComponentsLookup.SoundMuted); }
        set {
            // Skips the call when the requested state is already current.
            if (value != isSoundMuted) {
                var index = SoundComponentsLookup.SoundMuted;
                if (value) {
                    // Looks up this slot's pool of released instances.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : soundMutedComponent;

                    // Mutes by attaching the component.
                    AddComponent(index, component);
                } else {
                    // Unmutes by removing it.
                    RemoveComponent(index);
                }
            }
        }
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Listener list for SoundMuted changes.
    /// </summary>
    public SoundMutedListenerComponent soundMutedListener { get { return (SoundMutedListenerComponent)GetComponent(SoundComponentsLookup.SoundMutedListener); } }
    /// <summary>
    /// Presence test for the muted listener list.
    /// </summary>
    public bool hasSoundMutedListener { get { return HasComponent(SoundComponentsLookup.SoundMutedListener); } }

    /// <summary>
    /// Attaches the caller's list by reference.
    /// </summary>
    public void AddSoundMutedListener(System.Collections.Generic.List<ISoundMutedListener> newValue) {
        var index = SoundComponentsLookup.SoundMutedListener;
        var component = (SoundMutedListenerComponent)CreateComponent(index, typeof(SoundMutedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Publishes the given list in a fresh component.
    /// </summary>
    public void ReplaceSoundMutedListener(System.Collections.Generic.List<ISoundMutedListener> newValue) {
        var index = SoundComponentsLookup.SoundMutedListener;
        var component = (SoundMutedListenerComponent)CreateComponent(index, typeof(SoundMutedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Drops all muted listeners.
    /// </summary>
    public void RemoveSoundMutedListener() {
        RemoveComponent(SoundComponentsLookup.SoundMutedListener);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Registers one muted listener.
    /// </summary>
    public void AddSoundMutedListener(ISoundMutedListener value) {
        // Continues the attached list or starts a new one.
        var listeners = hasSoundMutedListener
            ? soundMutedListener.value
            : new System.Collections.Generic.List<ISoundMutedListener>();
        // Duplicates are allowed.
        listeners.Add(value);
        // Replace adds or swaps the component.
        ReplaceSoundMutedListener(listeners);
    }

    /// <summary>
    /// Unregisters one muted listener. The component must be attached.
    /// </summary>
    public void RemoveSoundMutedListener(ISoundMutedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = soundMutedListener.value;
        // First occurrence only.
        listeners.Remove(value);
        // An emptied list removes the component when removeComponentWhenEmpty is true.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSoundMutedListener();
        } else {
            // Otherwise republishes.
            ReplaceSoundMutedListener(listeners);
        }
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Listener list for SoundMuted removal.
    /// </summary>
    public SoundMutedRemovedListenerComponent soundMutedRemovedListener { get { return (SoundMutedRemovedListenerComponent)GetComponent(SoundComponentsLookup.SoundMutedRemovedListener); } }
    /// <summary>
    /// Presence test for the muted-removed listener list.
    /// </summary>
    public bool hasSoundMutedRemovedListener { get { return HasComponent(SoundComponentsLookup.SoundMutedRemovedListener); } }

    /// <summary>
    /// Stores the caller's list as is.
    /// </summary>
    public void AddSoundMutedRemovedListener(System.Collections.Generic.List<ISoundMutedRemovedListener> newValue) {
        var index = SoundComponentsLookup.SoundMutedRemovedListener;
        var component = (SoundMutedRemovedListenerComponent)CreateComponent(index, typeof(SoundMutedRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a component wrapping the given list.
    /// </summary>
    public void ReplaceSoundMutedRemovedListener(System.Collections.Generic.List<ISoundMutedRemovedListener> newValue) {
        var index = SoundComponentsLookup.SoundMutedRemovedListener;
        var component = (SoundMutedRemovedListenerComponent)CreateComponent(index, typeof(SoundMutedRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the whole muted-removed list.
    /// </summary>
    public void RemoveSoundMutedRemovedListener() {
        RemoveComponent(SoundComponentsLookup.SoundMutedRemovedListener);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Adds one muted-removed listener.
    /// </summary>
    public void AddSoundMutedRemovedListener(ISoundMutedRemovedListener value) {
        // Reuses the attached list when there is one.
        var listeners = hasSoundMutedRemovedListener
            ? soundMutedRemovedListener.value
            : new System.Collections.Generic.List<ISoundMutedRemovedListener>();
        // No duplicate check.
        listeners.Add(value);
        // Republishes through Replace.
        ReplaceSoundMutedRemovedListener(listeners);
    }

    /// <summary>
    /// Removes one muted-removed listener. The list must be present.
    /// </summary>
    public void RemoveSoundMutedRemovedListener(ISoundMutedRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = soundMutedRemovedListener.value;
        // Removes the first match, if any.
        listeners.Remove(value);
        // Removes the component when the list is empty and removal is allowed.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSoundMutedRemovedListener();
        } else {
            // Republishes the remaining list.
            ReplaceSoundMutedRemovedListener(listeners);
        }
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Listener list for Parent changes on this sound.
    /// </summary>
    public SoundParentListenerComponent soundParentListener { get { return (SoundParentListenerComponent)GetComponent(SoundComponentsLookup.SoundParentListener); } }
    /// <summary>
    /// Presence test for the parent listener list.
    /// </summary>
    public bool hasSoundParentListener { get { return HasComponent(SoundComponentsLookup.SoundParentListener); } }

    /// <summary>
    /// Attaches the caller's list.
    /// </summary>
    public void AddSoundParentListener(System.Collections.Generic.List<ISoundParentListener> newValue) {
        var index = SoundComponentsLookup.SoundParentListener;
        var component = (SoundParentListenerComponent)CreateComponent(index, typeof(SoundParentListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Publishes the list in a new component.
    /// </summary>
    public void ReplaceSoundParentListener(System.Collections.Generic.List<ISoundParentListener> newValue) {
        var index = SoundComponentsLookup.SoundParentListener;
        var component = (SoundParentListenerComponent)CreateComponent(index, typeof(SoundParentListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes all parent listeners.
    /// </summary>
    public void RemoveSoundParentListener() {
        RemoveComponent(SoundComponentsLookup.SoundParentListener);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Registers one parent listener.
    /// </summary>
    public void AddSoundParentListener(ISoundParentListener value) {
        // Reuses or creates the list.
        var listeners = hasSoundParentListener
            ? soundParentListener.value
            : new System.Collections.Generic.List<ISoundParentListener>();
        // Duplicates are kept.
        listeners.Add(value);
        // Replace adds on first use.
        ReplaceSoundParentListener(listeners);
    }

    /// <summary>
    /// Unregisters one parent listener. The component must exist.
    /// </summary>
    public void RemoveSoundParentListener(ISoundParentListener value, bool removeComponentWhenEmpty = true) {
        var listeners = soundParentListener.value;
        // First match only.
        listeners.Remove(value);
        // The default flag removes the component once the list is empty.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSoundParentListener();
        } else {
            // Republishes otherwise.
            ReplaceSoundParentListener(listeners);
        }
    }
}

public sealed partial class SoundEntity {

    /// <summary>
    /// Shared fallback instance for the SoundPause flag.
    /// </summary>
    static readonly SoundPauseComponent soundPauseComponent = new SoundPauseComponent();

    /// <summary>
    /// SoundPause flag: true while its component is attached.
    /// </summary>
    public bool isSoundPause {
        get { return HasComponent(SoundComponentsLookup.SoundPause); }
        set {
            // Same-value writes do nothing.
            if (value != isSoundPause) {
                var index = SoundComponentsLookup.SoundPause;
                if (value) {
                    // Pooled instance first, then the shared one.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : soundPauseComponent;

                    // Sets the pause flag.
                    AddComponent(index, component);
                } else {
                    // Clears it.
                    RemoveComponent(index);
                }
            }
        }
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Listener list for SoundPause changes.
    /// </summary>
    public SoundPauseListenerComponent soundPauseListener { get { return (SoundPauseListenerComponent)GetComponent(SoundComponentsLookup.SoundPauseListener); } }
    /// <summary>
    /// Presence test for the pause listener list.
    /// </summary>
    public bool hasSoundPauseListener { get { return HasComponent(SoundComponentsLookup.SoundPauseListener); } }

    /// <summary>
    /// Attaches the caller's list by reference.
    /// </summary>
    public void AddSoundPauseListener(System.Collections.Generic.List<ISoundPauseListener> newValue) {
        var index = SoundComponentsLookup.SoundPauseListener;
        var component = (SoundPauseListenerComponent)CreateComponent(index, typeof(SoundPauseListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a component around the list.
    /// </summary>
    public void ReplaceSoundPauseListener(System.Collections.Generic.List<ISoundPauseListener> newValue) {
        var index = SoundComponentsLookup.SoundPauseListener;
        var component = (SoundPauseListenerComponent)CreateComponent(index, typeof(SoundPauseListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes all pause listeners.
    /// </summary>
    public void RemoveSoundPauseListener() {
        RemoveComponent(SoundComponentsLookup.SoundPauseListener);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Registers one pause listener.
    /// </summary>
    public void AddSoundPauseListener(ISoundPauseListener value) {
        // Keeps earlier listeners by reusing the list.
        var listeners = hasSoundPauseListener
            ? soundPauseListener.value
            : new System.Collections.Generic.List<ISoundPauseListener>();
        // No de-duplication.
        listeners.Add(value);
        // Publishes through Replace.
        ReplaceSoundPauseListener(listeners);
    }

    /// <summary>
    /// Unregisters one pause listener. The list must exist.
    /// </summary>
    public void RemoveSoundPauseListener(ISoundPauseListener value, bool removeComponentWhenEmpty = true) {
        var listeners = soundPauseListener.value;
        // First occurrence only.
        listeners.Remove(value);
        // An empty list with the default flag removes the component.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSoundPauseListener();
        } else {
            // Republishes otherwise.
            ReplaceSoundPauseListener(listeners);
        }
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Listener list for SoundPause removal.
    /// </summary>
    public SoundPauseRemovedListenerComponent soundPauseRemovedListener { get { return (SoundPauseRemovedListenerComponent)GetComponent(SoundComponentsLookup.SoundPauseRemovedListener); } }
    /// <summary>
    /// Presence test for the pause-removed listener list.
    /// </summary>
    public bool hasSoundPauseRemovedListener { get { return HasComponent(SoundComponentsLookup.SoundPauseRemovedListener); } }

    /// <summary>
    /// Attaches the caller's list.
    /// </summary>
    public void AddSoundPauseRemovedListener(System.Collections.Generic.List<ISoundPauseRemovedListener> newValue) {
        var index = SoundComponentsLookup.SoundPauseRemovedListener;
        var component = (SoundPauseRemovedListenerComponent)CreateComponent(index, typeof(SoundPauseRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Republishes the given list.
    /// </summary>
    public void ReplaceSoundPauseRemovedListener(System.Collections.Generic.List<ISoundPauseRemovedListener> newValue) {
        var index = SoundComponentsLookup.SoundPauseRemovedListener;
        var component = (SoundPauseRemovedListenerComponent)CreateComponent(index, typeof(SoundPauseRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the pause-removed listener list.
    /// </summary>
    public void RemoveSoundPauseRemovedListener() {
        RemoveComponent(SoundComponentsLookup.SoundPauseRemovedListener);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Adds one pause-removed listener.
    /// </summary>
    public void AddSoundPauseRemovedListener(ISoundPauseRemovedListener value) {
        // Reuses the attached list if present.
        var listeners = hasSoundPauseRemovedListener
            ? soundPauseRemovedListener.value
            : new System.Collections.Generic.List<ISoundPauseRemovedListener>();
        // Duplicates are allowed.
        listeners.Add(value);
        // Replace adds or swaps.
        ReplaceSoundPauseRemovedListener(listeners);
    }

    /// <summary>
    /// Removes one pause-removed listener. The component must be attached.
    /// </summary>
    public void RemoveSoundPauseRemovedListener(ISoundPauseRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = soundPauseRemovedListener.value;
        // First match only.
        listeners.Remove(value);
        // Drops the component when the list is empty and removal is allowed.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSoundPauseRemovedListener();
        } else {
            // Otherwise republishes.
            ReplaceSoundPauseRemovedListener(listeners);
        }
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// SoundPitch accessor. Its value is a float.
    /// </summary>
    public SoundPitchComponent soundPitch { get { return (SoundPitchComponent)GetComponent(SoundComponentsLookup.SoundPitch); } }
    /// <summary>
    /// True when a pitch is set.
    /// </summary>
    public bool hasSoundPitch { get { return HasComponent(SoundComponentsLookup.SoundPitch); } }

    /// <summary>
    /// Stores the pitch as given. No range is enforced here.
    /// </summary>
    public void AddSoundPitch(float newValue) {
        var index = SoundComponentsLookup.SoundPitch;
        var component = (SoundPitchComponent)CreateComponent(index, typeof(SoundPitchComponent));
        // Overwrites a recycled instance's old pitch.
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Sets or changes the pitch through a fresh component.
    /// </summary>
    public void ReplaceSoundPitch(float newValue) {
        var index = SoundComponentsLookup.SoundPitch;
        var component = (SoundPitchComponent)CreateComponent(index, typeof(SoundPitchComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the pitch, and it must be present.
    /// </summary>
    public void RemoveSoundPitch() {
        RemoveComponent(SoundComponentsLookup.SoundPitch);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Listener list for SoundPitch changes.
    /// </summary>
    public SoundPitchListenerComponent soundPitchListener { get { return (SoundPitchListenerComponent)GetComponent(SoundComponentsLookup.SoundPitchListener); } }
    /// <summary>
    /// Presence test for the pitch listener list.
    /// </summary>
    public bool hasSoundPitchListener { get { return HasComponent(SoundComponentsLookup.SoundPitchListener); } }

    /// <summary>
    /// Attaches the caller's list by reference.
    /// </summary>
    public void AddSoundPitchListener(System.Collections.Generic.List<ISoundPitchListener> newValue) {
        var index = SoundComponentsLookup.SoundPitchListener;
        var component = (SoundPitchListenerComponent)CreateComponent(index, typeof(SoundPitchListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a component around the given list.
    /// </summary>
    public void ReplaceSoundPitchListener(System.Collections.Generic.List<ISoundPitchListener> newValue) {
        var index = SoundComponentsLookup.SoundPitchListener;
        var component = (SoundPitchListenerComponent)CreateComponent(index, typeof(SoundPitchListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes all pitch listeners.
    /// </summary>
    public void RemoveSoundPitchListener() {
        RemoveComponent(SoundComponentsLookup.SoundPitchListener);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Registers one pitch listener.
    /// </summary>
    public void AddSoundPitchListener(ISoundPitchListener value) {
        // Reuses or creates the list.
        var listeners = hasSoundPitchListener
            ? soundPitchListener.value
            : new System.Collections.Generic.List<ISoundPitchListener>();
        // No duplicate check.
        listeners.Add(value);
        // Publishes through Replace.
        ReplaceSoundPitchListener(listeners);
    }

    /// <summary>
    /// Unregisters one pitch listener. The list must exist.
    /// </summary>
    public void RemoveSoundPitchListener(ISoundPitchListener value, bool removeComponentWhenEmpty = true) {
        var listeners = soundPitchListener.value;
        // First match only.
        listeners.Remove(value);
        // The component is removed once the list is empty, with the default flag.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSoundPitchListener();
        } else {
            // Republishes otherwise.
            ReplaceSoundPitchListener(listeners);
        }
    }
}

public sealed partial class SoundEntity {

    /// <summary>
    /// Shared fallback instance for the SoundPlay flag.
    /// </summary>
    static readonly SoundPlayComponent soundPlayComponent = new SoundPlayComponent();

    /// <summary>
    /// SoundPlay flag, separate from SoundPlaying below. Each has its own slot and can be set
    /// independently.
    /// </summary>
    public bool isSoundPlay {
        get { return HasComponent(SoundComponentsLookup.SoundPlay); }
        set {
            // Ignores same-value writes.
            if (value != isSoundPlay) {
                var index = SoundComponentsLookup.SoundPlay;
                if (value) {
                    // This slot's recycling stack.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : soundPlayComponent;

                    // Sets the flag.
                    AddComponent(index, component);
                } else {
                    // Clears the flag.
                    RemoveComponent(index);
                }
            }
        }
    }
}

public sealed partial class SoundEntity {

    /// <summary>
    /// Shared fallback instance for the SoundPlaying flag.
    /// </summary>
    static readonly SoundPlayingComponent soundPlayingComponent = new SoundPlayingComponent();

    /// <summary>
    /// SoundPlaying flag: true while its component is attached.
    /// </summary>
    public bool isSoundPlaying {
        get { return HasComponent(SoundComponentsLookup.SoundPlaying); }
        set {
            // Same-value guard.
            if (value != isSoundPlaying) {
                var index = SoundComponentsLookup.SoundPlaying;
                if (value) {
                    // Pooled instance first.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : soundPlayingComponent;

                    // Sets the flag.
                    AddComponent(index, component);
                } else {
                    // Clears the flag.
                    RemoveComponent(index);
                }
            }
        }
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Listener list for SoundPlay.
    /// </summary>
    public SoundPlayListenerComponent soundPlayListener { get { return (SoundPlayListenerComponent)GetComponent(SoundComponentsLookup.SoundPlayListener); } }
    /// <summary>
    /// Presence test for the play listener list.
    /// </summary>
    public bool hasSoundPlayListener { get { return HasComponent(SoundComponentsLookup.SoundPlayListener); } }

    /// <summary>
    /// Attaches the caller's list.
    /// </summary>
    public void AddSoundPlayListener(System.Collections.Generic.List<ISoundPlayListener> newValue) {
        var index = SoundComponentsLookup.SoundPlayListener;
        var component = (SoundPlayListenerComponent)CreateComponent(index, typeof(SoundPlayListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Republishes the given list.
    /// </summary>
    public void ReplaceSoundPlayListener(System.Collections.Generic.List<ISoundPlayListener> newValue) {
        var index = SoundComponentsLookup.SoundPlayListener;
        var component = (SoundPlayListenerComponent)CreateComponent(index, typeof(SoundPlayListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes all play listeners.
    /// </summary>
    public void RemoveSoundPlayListener() {
        RemoveComponent(SoundComponentsLookup.SoundPlayListener);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Registers one play listener.
    /// </summary>
    public void AddSoundPlayListener(ISoundPlayListener value) {
        // Reuses or creates the list.
        var listeners = hasSoundPlayListener
            ? soundPlayListener.value
            : new System.Collections.Generic.List<ISoundPlayListener>();
        // Duplicates are kept.
        listeners.Add(value);
        // Replace adds on first use.
        ReplaceSoundPlayListener(listeners);
    }

    /// <summary>
    /// Unregisters one play listener. The component must exist.
    /// </summary>
    public void RemoveSoundPlayListener(ISoundPlayListener value, bool removeComponentWhenEmpty = true) {
        var listeners = soundPlayListener.value;
        // First occurrence only.
        listeners.Remove(value);
        // An emptied list removes the component when allowed.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSoundPlayListener();
        } else {
            // Republishes otherwise.
            ReplaceSoundPlayListener(listeners);
        }
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Listener list for Position changes.
    /// </summary>
    public SoundPositionListenerComponent soundPositionListener { get { return (SoundPositionListenerComponent)GetComponent(SoundComponentsLookup.SoundPositionListener); } }
    /// <summary>
    /// Presence test for the position listener list.
    /// </summary>
    public bool hasSoundPositionListener { get { return HasComponent(SoundComponentsLookup.SoundPositionListener); } }

    /// <summary>
    /// Attaches the caller's list by reference.
    /// </summary>
    public void AddSoundPositionListener(System.Collections.Generic.List<ISoundPositionListener> newValue) {
        var index = SoundComponentsLookup.SoundPositionListener;
        var component = (SoundPositionListenerComponent)CreateComponent(index, typeof(SoundPositionListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a component around the list.
    /// </summary>
    public void ReplaceSoundPositionListener(System.Collections.Generic.List<ISoundPositionListener> newValue) {
        var index = SoundComponentsLookup.SoundPositionListener;
        var component = (SoundPositionListenerComponent)CreateComponent(index, typeof(SoundPositionListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes all position listeners.
    /// </summary>
    public void RemoveSoundPositionListener() {
        RemoveComponent(SoundComponentsLookup.SoundPositionListener);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Registers one position listener.
    /// </summary>
    public void AddSoundPositionListener(ISoundPositionListener value) {
        // Reuses or creates the list.
        var listeners = hasSoundPositionListener
            ? soundPositionListener.value
            : new System.Collections.Generic.List<ISoundPositionListener>();
        // No de-duplication.
        listeners.Add(value);
        // Publishes through Replace.
        ReplaceSoundPositionListener(listeners);
    }

    /// <summary>
    /// Unregisters one position listener. The list must be attached.
    /// </summary>
    public void RemoveSoundPositionListener(ISoundPositionListener value, bool removeComponentWhenEmpty = true) {
        var listeners = soundPositionListener.value;
        // First match only.
        listeners.Remove(value);
        // Removes the component on an empty list with the default flag.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSoundPositionListener();
        } else {
            // Republishes otherwise.
            ReplaceSoundPositionListener(listeners);
        }
    }
}

public sealed partial class SoundEntity {

    /// <summary>
    /// Shared fallback instance for the SoundStop flag.
    /// </summary>
    static readonly SoundStopComponent soundStopComponent = new SoundStopComponent();

    /// <summary>
    /// SoundStop flag: true while its component is attached.
    /// </summary>
    public bool isSoundStop {
        get { return HasComponent(SoundComponentsLookup.SoundStop); }
        set {
            // Same-value writes are skipped.
            if (value != isSoundStop) {
                var index = SoundComponentsLookup.SoundStop;
                if (value) {
                    // Pooled instance first.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : soundStopComponent;

                    // Sets the flag.
                    AddComponent(index, component);
                } else {
                    // Clears the flag.
                    RemoveComponent(index);
                }
            }
        }
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Listener list for SoundStop.
    /// </summary>
    public SoundStopListenerComponent soundStopListener { get { return (SoundStopListenerComponent)GetComponent(SoundComponentsLookup.SoundStopListener); } }
    /// <summary>
    /// Presence test for the stop listener list.
    /// </summary>
    public bool hasSoundStopListener { get { return HasComponent(SoundComponentsLookup.SoundStopListener); } }

    /// <summary>
    /// Attaches the caller's list.
    /// </summary>
    public void AddSoundStopListener(System.Collections.Generic.List<ISoundStopListener> newValue) {
        var index = SoundComponentsLookup.SoundStopListener;
        var component = (SoundStopListenerComponent)CreateComponent(index, typeof(SoundStopListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Republishes the given list.
    /// </summary>
    public void ReplaceSoundStopListener(System.Collections.Generic.List<ISoundStopListener> newValue) {
        var index = SoundComponentsLookup.SoundStopListener;
        var component = (SoundStopListenerComponent)CreateComponent(index, typeof(SoundStopListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes all stop listeners.
    /// </summary>
    public void RemoveSoundStopListener() {
        RemoveComponent(SoundComponentsLookup.SoundStopListener);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Registers one stop listener.
    /// </summary>
    public void AddSoundStopListener(ISoundStopListener value) {
        // Reuses or creates the list.
        var listeners = hasSoundStopListener
            ? soundStopListener.value
            : new System.Collections.Generic.List<ISoundStopListener>();
        // Duplicates are allowed.
        listeners.Add(value);
        // Replace adds or swaps.
        ReplaceSoundStopListener(listeners);
    }

    /// <summary>
    /// Unregisters one stop listener. The component must exist.
    /// </summary>
    public void RemoveSoundStopListener(ISoundStopListener value, bool removeComponentWhenEmpty = true) {
        var listeners = soundStopListener.value;
        // First match only.
        listeners.Remove(value);
        // Removes the component once the list is empty, when allowed.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSoundStopListener();
        } else {
            // Republishes otherwise.
            ReplaceSoundStopListener(listeners);
        }
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// SoundTarget accessor. Its value is another SoundEntity from the same context type.
    /// </summary>
    public SoundTargetComponent soundTarget { get { return (SoundTargetComponent)GetComponent(SoundComponentsLookup.SoundTarget); } }
    /// <summary>
    /// True when a target sound is linked.
    /// </summary>
    public bool hasSoundTarget { get { return HasComponent(SoundComponentsLookup.SoundTarget); } }

    /// <summary>
    /// Links this sound to another SoundEntity. Nothing here stops the entity from targeting
    /// itself.
    /// </summary>
    public void AddSoundTarget(SoundEntity newValue) {
        var index = SoundComponentsLookup.SoundTarget;
        var component = (SoundTargetComponent)CreateComponent(index, typeof(SoundTargetComponent));
        component.value = newValue;
        // Attaches the link. This fails in Entitas if one is already present.
        AddComponent(index, component);
    }

    /// <summary>
    /// Repoints or sets the target through a fresh component.
    /// </summary>
    public void ReplaceSoundTarget(SoundEntity newValue) {
        var index = SoundComponentsLookup.SoundTarget;
        var component = (SoundTargetComponent)CreateComponent(index, typeof(SoundTargetComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the target link, and it must be present.
    /// </summary>
    public void RemoveSoundTarget() {
        RemoveComponent(SoundComponentsLookup.SoundTarget);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// SoundTargetGroup accessor. Its field is named group, not value.
    /// </summary>
    public SoundTargetGroupComponent soundTargetGroup { get { return (SoundTargetGroupComponent)GetComponent(SoundComponentsLookup.SoundTargetGroup); } }
    /// <summary>
    /// True when a group SoundEntity is linked.
    /// </summary>
    public bool hasSoundTargetGroup { get { return HasComponent(SoundComponentsLookup.SoundTargetGroup); } }

    /// <summary>
    /// Links a group SoundEntity. The reference is stored as given.
    /// </summary>
    public void AddSoundTargetGroup(SoundEntity newGroup) {
        var index = SoundComponentsLookup.SoundTargetGroup;
        var component = (SoundTargetGroupComponent)CreateComponent(index, typeof(SoundTargetGroupComponent));
        // Reassigned because a pooled instance may hold another group.
        component.group = newGroup;
        AddComponent(index, component);
    }

    /// <summary>
    /// Sets or changes the group link through a new component.
    /// </summary>
    public void ReplaceSoundTargetGroup(SoundEntity newGroup) {
        var index = SoundComponentsLookup.SoundTargetGroup;
        var component = (SoundTargetGroupComponent)CreateComponent(index, typeof(SoundTargetGroupComponent));
        component.group = newGroup;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the group link, and it must be present.
    /// </summary>
    public void RemoveSoundTargetGroup() {
        RemoveComponent(SoundComponentsLookup.SoundTargetGroup);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Listener list for TimeRemaining changes.
    /// </summary>
    public SoundTimeRemainingListenerComponent soundTimeRemainingListener { get { return (SoundTimeRemainingListenerComponent)GetComponent(SoundComponentsLookup.SoundTimeRemainingListener); } }
    /// <summary>
    /// Presence test for the time-remaining listener list.
    /// </summary>
    public bool hasSoundTimeRemainingListener { get { return HasComponent(SoundComponentsLookup.SoundTimeRemainingListener); } }

    /// <summary>
    /// Attaches the caller's list by reference.
    /// </summary>
    public void AddSoundTimeRemainingListener(System.Collections.Generic.List<ISoundTimeRemainingListener> newValue) {
        var index = SoundComponentsLookup.SoundTimeRemainingListener;
        var component = (SoundTimeRemainingListenerComponent)CreateComponent(index, typeof(SoundTimeRemainingListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a component around the list.
    /// </summary>
    public void ReplaceSoundTimeRemainingListener(System.Collections.Generic.List<ISoundTimeRemainingListener> newValue) {
        var index = SoundComponentsLookup.SoundTimeRemainingListener;
        var component = (SoundTimeRemainingListenerComponent)CreateComponent(index, typeof(SoundTimeRemainingListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes all time-remaining listeners.
    /// </summary>
    public void RemoveSoundTimeRemainingListener() {
        RemoveComponent(SoundComponentsLookup.SoundTimeRemainingListener);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Registers one time-remaining listener.
    /// </summary>
    public void AddSoundTimeRemainingListener(ISoundTimeRemainingListener value) {
        // Reuses or creates the list.
        var listeners = hasSoundTimeRemainingListener
            ? soundTimeRemainingListener.value
            : new System.Collections.Generic.List<ISoundTimeRemainingListener>();
        // No duplicate check.
        listeners.Add(value);
        // Publishes through Replace.
        ReplaceSoundTimeRemainingListener(listeners);
    }

    /// <summary>
    /// Unregisters one time-remaining listener. The list must exist.
    /// </summary>
    public void RemoveSoundTimeRemainingListener(ISoundTimeRemainingListener value, bool removeComponentWhenEmpty = true) {
        var listeners = soundTimeRemainingListener.value;
        // First match only.
        listeners.Remove(value);
        // Removes the component on an empty list with the default flag.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSoundTimeRemainingListener();
        } else {
            // Republishes otherwise.
            ReplaceSoundTimeRemainingListener(listeners);
        }
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Listener list for TimeRemaining removal.
    /// </summary>
    public SoundTimeRemainingRemovedListenerComponent soundTimeRemainingRemovedListener { get { return (SoundTimeRemainingRemovedListenerComponent)GetComponent(SoundComponentsLookup.SoundTimeRemainingRemovedListener); } }
    /// <summary>
    /// Presence test for the time-remaining-removed listener list.
    /// </summary>
    public bool hasSoundTimeRemainingRemovedListener { get { return HasComponent(SoundComponentsLookup.SoundTimeRemainingRemovedListener); } }

    /// <summary>
    /// Attaches the caller's list.
    /// </summary>
    public void AddSoundTimeRemainingRemovedListener(System.Collections.Generic.List<ISoundTimeRemainingRemovedListener> newValue) {
        var index = SoundComponentsLookup.SoundTimeRemainingRemovedListener;
        var component = (SoundTimeRemainingRemovedListenerComponent)CreateComponent(index, typeof(SoundTimeRemainingRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Republishes the given list.
    /// </summary>
    public void ReplaceSoundTimeRemainingRemovedListener(System.Collections.Generic.List<ISoundTimeRemainingRemovedListener> newValue) {
        var index = SoundComponentsLookup.SoundTimeRemainingRemovedListener;
        var component = (SoundTimeRemainingRemovedListenerComponent)CreateComponent(index, typeof(SoundTimeRemainingRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the whole time-remaining-removed list.
    /// </summary>
    public void RemoveSoundTimeRemainingRemovedListener() {
        RemoveComponent(SoundComponentsLookup.SoundTimeRemainingRemovedListener);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Adds one time-remaining-removed listener.
    /// </summary>
    public void AddSoundTimeRemainingRemovedListener(ISoundTimeRemainingRemovedListener value) {
        // Reuses the attached list if present.
        var listeners = hasSoundTimeRemainingRemovedListener
            ? soundTimeRemainingRemovedListener.value
            : new System.Collections.Generic.List<ISoundTimeRemainingRemovedListener>();
        // Duplicates are kept.
        listeners.Add(value);
        // Replace adds or swaps.
        ReplaceSoundTimeRemainingRemovedListener(listeners);
    }

    /// <summary>
    /// Removes one time-remaining-removed listener. The component must be attached.
    /// </summary>
    public void RemoveSoundTimeRemainingRemovedListener(ISoundTimeRemainingRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = soundTimeRemainingRemovedListener.value;
        // First match only.
        listeners.Remove(value);
        // Drops the component when the list is empty and removal is allowed.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSoundTimeRemainingRemovedListener();
        } else {
            // Otherwise republishes.
            ReplaceSoundTimeRemainingRemovedListener(listeners);
        }
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Listener list for UiHandler changes.
    /// </summary>
    public SoundUiHandlerListenerComponent soundUiHandlerListener { get { return (SoundUiHandlerListenerComponent)GetComponent(SoundComponentsLookup.SoundUiHandlerListener); } }
    /// <summary>
    /// Presence test for the UiHandler listener list.
    /// </summary>
    public bool hasSoundUiHandlerListener { get { return HasComponent(SoundComponentsLookup.SoundUiHandlerListener); } }

    /// <summary>
    /// Attaches the caller's list by reference.
    /// </summary>
    public void AddSoundUiHandlerListener(System.Collections.Generic.List<ISoundUiHandlerListener> newValue) {
        var index = SoundComponentsLookup.SoundUiHandlerListener;
        var component = (SoundUiHandlerListenerComponent)CreateComponent(index, typeof(SoundUiHandlerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a component around the list.
    /// </summary>
    public void ReplaceSoundUiHandlerListener(System.Collections.Generic.List<ISoundUiHandlerListener> newValue) {
        var index = SoundComponentsLookup.SoundUiHandlerListener;
        var component = (SoundUiHandlerListenerComponent)CreateComponent(index, typeof(SoundUiHandlerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes all UiHandler listeners.
    /// </summary>
    public void RemoveSoundUiHandlerListener() {
        RemoveComponent(SoundComponentsLookup.SoundUiHandlerListener);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Registers one UiHandler listener.
    /// </summary>
    public void AddSoundUiHandlerListener(ISoundUiHandlerListener value) {
        // Reuses or creates the list.
        var listeners = hasSoundUiHandlerListener
            ? soundUiHandlerListener.value
            : new System.Collections.Generic.List<ISoundUiHandlerListener>();
        // No de-duplication.
        listeners.Add(value);
        // Publishes through Replace.
        ReplaceSoundUiHandlerListener(listeners);
    }

    /// <summary>
    /// Unregisters one UiHandler listener. The list must exist.
    /// </summary>
    public void RemoveSoundUiHandlerListener(ISoundUiHandlerListener value, bool removeComponentWhenEmpty = true) {
        var listeners = soundUiHandlerListener.value;
        // First occurrence only.
        listeners.Remove(value);
        // An emptied list removes the component when allowed.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSoundUiHandlerListener();
        } else {
            // Republishes otherwise.
            ReplaceSoundUiHandlerListener(listeners);
        }
    }
}

public sealed partial class SoundEntity {

    /// <summary>
    /// Shared fallback instance for the SoundVolumeChanger flag.
    /// </summary>
    static readonly SoundVolumeChangerComponent soundVolumeChangerComponent = new SoundVolumeChangerComponent();

    /// <summary>
    /// SoundVolumeChanger flag: true while its component is attached.
    /// </summary>
    public bool isSoundVolumeChanger {
        get { return HasComponent(SoundComponentsLookup.SoundVolumeChanger); }
        set {
            // Same-value guard.
            if (value != isSoundVolumeChanger) {
                var index = SoundComponentsLookup.SoundVolumeChanger;
                if (value) {
                    // Pooled instance first.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : soundVolumeChangerComponent;

                    // Sets the flag.
                    AddComponent(index, component);
                } else {
                    // Clears the flag.
                    RemoveComponent(index);
                }
            }
        }
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// SoundVolume accessor. Its value is a float.
    /// </summary>
    public SoundVolumeComponent soundVolume { get { return (SoundVolumeComponent)GetComponent(SoundComponentsLookup.SoundVolume); } }
    /// <summary>
    /// True when a volume is set.
    /// </summary>
    public bool hasSoundVolume { get { return HasComponent(SoundComponentsLookup.SoundVolume); } }

    /// <summary>
    /// Stores the volume as given. No range is enforced here.
    /// </summary>
    public void AddSoundVolume(float newValue) {
        var index = SoundComponentsLookup.SoundVolume;
        var component = (SoundVolumeComponent)CreateComponent(index, typeof(SoundVolumeComponent));
        // Overwrites a recycled instance's old volume.
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Sets or changes the volume through a fresh component.
    /// </summary>
    public void ReplaceSoundVolume(float newValue) {
        var index = SoundComponentsLookup.SoundVolume;
        var component = (SoundVolumeComponent)CreateComponent(index, typeof(SoundVolumeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the volume, and it must be present.
    /// </summary>
    public void RemoveSoundVolume() {
        RemoveComponent(SoundComponentsLookup.SoundVolume);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Listener list for SoundVolume changes.
    /// </summary>
    public SoundVolumeListenerComponent soundVolumeListener { get { return (SoundVolumeListenerComponent)GetComponent(SoundComponentsLookup.SoundVolumeListener); } }
    /// <summary>
    /// Presence test for the volume listener list.
    /// </summary>
    public bool hasSoundVolumeListener { get { return HasComponent(SoundComponentsLookup.SoundVolumeListener); } }

    /// <summary>
    /// Attaches the caller's list.
    /// </summary>
    public void AddSoundVolumeListener(System.Collections.Generic.List<ISoundVolumeListener> newValue) {
        var index = SoundComponentsLookup.SoundVolumeListener;
        var component = (SoundVolumeListenerComponent)CreateComponent(index, typeof(SoundVolumeListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Republishes the given list.
    /// </summary>
    public void ReplaceSoundVolumeListener(System.Collections.Generic.List<ISoundVolumeListener> newValue) {
        var index = SoundComponentsLookup.SoundVolumeListener;
        var component = (SoundVolumeListenerComponent)CreateComponent(index, typeof(SoundVolumeListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes all volume listeners.
    /// </summary>
    public void RemoveSoundVolumeListener() {
        RemoveComponent(SoundComponentsLookup.SoundVolumeListener);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// Registers one volume listener.
    /// </summary>
    public void AddSoundVolumeListener(ISoundVolumeListener value) {
        // Reuses or creates the list.
        var listeners = hasSoundVolumeListener
            ? soundVolumeListener.value
            : new System.Collections.Generic.List<ISoundVolumeListener>();
        // Duplicates are allowed.
        listeners.Add(value);
        // Replace adds or swaps.
        ReplaceSoundVolumeListener(listeners);
    }

    /// <summary>
    /// Unregisters one volume listener. The component must exist.
    /// </summary>
    public void RemoveSoundVolumeListener(ISoundVolumeListener value, bool removeComponentWhenEmpty = true) {
        var listeners = soundVolumeListener.value;
        // First match only.
        listeners.Remove(value);
        // Removes the component once the list is empty, with the default flag.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSoundVolumeListener();
        } else {
            // Republishes otherwise.
            ReplaceSoundVolumeListener(listeners);
        }
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// TimeRemaining accessor. Its value is a float.
    /// </summary>
    public TimeRemainingComponent timeRemaining { get { return (TimeRemainingComponent)GetComponent(SoundComponentsLookup.TimeRemaining); } }
    /// <summary>
    /// True when a time-remaining value is attached.
    /// </summary>
    public bool hasTimeRemaining { get { return HasComponent(SoundComponentsLookup.TimeRemaining); } }

    /// <summary>
    /// Stores the float as given. Zero or negative is not rejected here.
    /// </summary>
    public void AddTimeRemaining(float newValue) {
        var index = SoundComponentsLookup.TimeRemaining;
        var component = (TimeRemainingComponent)CreateComponent(index, typeof(TimeRemainingComponent));
        // Overwrites any value left on a pooled instance.
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Updates the value through a fresh component, adding it if absent. Each call produces a
    /// replace notification.
    /// </summary>
    public void ReplaceTimeRemaining(float newValue) {
        var index = SoundComponentsLookup.TimeRemaining;
        var component = (TimeRemainingComponent)CreateComponent(index, typeof(TimeRemainingComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the value, and it must be present.
    /// </summary>
    public void RemoveTimeRemaining() {
        RemoveComponent(SoundComponentsLookup.TimeRemaining);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// UiHandler accessor. Its field is named handler and holds a UiEntity.
    /// </summary>
    public UiHandlerComponent uiHandler { get { return (UiHandlerComponent)GetComponent(SoundComponentsLookup.UiHandler); } }
    /// <summary>
    /// True when a UiEntity handler is linked.
    /// </summary>
    public bool hasUiHandler { get { return HasComponent(SoundComponentsLookup.UiHandler); } }

    /// <summary>
    /// Links a UiEntity. The reference is stored as given.
    /// </summary>
    public void AddUiHandler(UiEntity newHandler) {
        var index = SoundComponentsLookup.UiHandler;
        var component = (UiHandlerComponent)CreateComponent(index, typeof(UiHandlerComponent));
        // Reassigned because a pooled instance may hold another UiEntity.
        component.handler = newHandler;
        AddComponent(index, component);
    }

    /// <summary>
    /// Repoints or sets the UiEntity link through a new component.
    /// </summary>
    public void ReplaceUiHandler(UiEntity newHandler) {
        var index = SoundComponentsLookup.UiHandler;
        var component = (UiHandlerComponent)CreateComponent(index, typeof(UiHandlerComponent));
        component.handler = newHandler;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the link, and it must be present.
    /// </summary>
    public void RemoveUiHandler() {
        RemoveComponent(SoundComponentsLookup.UiHandler);
    }
}

public sealed partial class SoundEntity {
    /// <summary>
    /// View accessor. Its value is an IView.
    /// </summary>
    public ViewComponent view { get { return (ViewComponent)GetComponent(SoundComponentsLookup.View); } }
    /// <summary>
    /// True when a view is attached.
    /// </summary>
    public bool hasView { get { return HasComponent(SoundComponentsLookup.View); } }

    /// <summary>
    /// Attaches the given IView. This fails in Entitas if a view is already set.
    /// </summary>
    public void AddView(IView newValue) {
        var index = SoundComponentsLookup.View;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        // Overwrites any IView left on a pooled instance.
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Sets or swaps the view through a new component.
    /// </summary>
    public void ReplaceView(IView newValue) {
        var index = SoundComponentsLookup.View;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the view component only. Whatever the IView refers to is not touched here.
    /// </summary>
    public void RemoveView() {
        RemoveComponent(SoundComponentsLookup.View);
    }
}

public sealed partial class SoundEntity {

    /// <summary>
    /// Shared fallback instance for the VoiceCop flag, used when the pool is empty.
    /// </summary>
    static readonly VoiceCopComponent voiceCopComponent = new VoiceCopComponent();

    /// <summary>
    /// VoiceCop flag: true while its component is attached.
    /// </summary>
    public bool isVoiceCop {
        get { return HasComponent(SoundComponentsLookup.VoiceCop); }
        set {
            // Same-value writes are skipped, keeping add and remove balanced.
            if (value != isVoiceCop) {
                var index = SoundComponentsLookup.VoiceCop;
                if (value) {
                    // Pooled instance first, then the shared one.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : voiceCopComponent;

                    // Sets the flag.
                    AddComponent(index, component);
                } else {
                    // Clears the flag.
                    RemoveComponent(index);
                }
            }
        }
    }
}
