/*
 * Gives UI entities in an Entitas ECS typed accessors for every component the UI context can hold.
 * Each accessor is a thin wrapper over Entity's index-based AddComponent, ReplaceComponent,
 * RemoveComponent, GetComponent and HasComponent, keyed by an index from UiComponentsLookup.
 * Components come in three shapes. Marker flags are bool isX properties that attach a pooled or
 * shared static instance. Value components have Add, Replace and Remove methods that fill an
 * instance from CreateComponent before attaching it. Listener components hold a List that can also
 * be grown or shrunk one listener at a time. Every write goes through the base Entity, so the
 * entity's add, replace and remove events fire for each change; reading or removing a component
 * the entity lacks throws inside Entitas, so callers check hasX first.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

/// <summary>
/// Every UI entity is this one sealed type. It is neither partial nor open to subclassing, so any
/// member the listed interfaces require must come from Entity or from the accessors below. That is
/// what lets shared systems treat a UI entity through those interfaces without naming UiEntity.
/// </summary>
public sealed class UiEntity : Entity, IBlurrableEntity, IDestroyableEntity, IParentableEntity, IPositionableEntity, IViewableEntity, IActiveEntity, IActiveInScrollEntity, IAssetEntity, IAssetLoadedEntity, IBlurEntity, IBlurOrderEntity, ICardEntity, ICardHandlerEntity, IDestroyedEntity, IDestroyOnTimeRemainingRemoveEntity, IGameModeEntity, IHandlerEntity, IHitEntity, ILevelEntity, IParentEntity, IPointTargetEntity, IPoolViewEntity, IPositionEntity, IQuantityEntity, ISelectedEntity, IShellHandlerEntity, ISiblingIndexEntity, ITimeRemainingEntity, IUiHandlerEntity, IViewEntity
{
    /// <summary>
    /// A single instance shared by all UiEntity objects. isActive falls back to it only when the
    /// pool for this index is empty, so setting the flag need not allocate. Because the same object
    /// can sit on many entities at once, no per-entity data can live in it.
    /// </summary>
    static readonly ActiveComponent activeComponent = new ActiveComponent();

    /// <summary>
    /// Marker flag tied to the presence of the Active component. The getter is a HasComponent
    /// check, and the setter adds or removes the component instead of storing a bool. This means
    /// entity events and any Entitas group that matches on Active see every real change.
    /// </summary>
    public bool isActive {
        get { return HasComponent(UiComponentsLookup.Active); }
        set {
            // The current state is compared first because Entitas throws when adding an index the
            // entity already has or removing one it lacks. With this guard, writing true twice, or
            // writing false to an entity without the flag, does nothing and raises no event.
            if (value != isActive) {
                var index = UiComponentsLookup.Active;
                if (value) {
                    // Reuses an instance from the per-index pool that RemoveComponent fills. Count
                    // is tested first because popping an empty Stack throws.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : activeComponent;

                    // Attaches whichever instance was picked. The flag carries no value, so it
                    // does not matter whether it came from the pool or is the shared one.
                    AddComponent(index, component);
                } else {
                    // Removal returns the component object to this index's pool, so the next true
                    // assignment on this or another entity of the same context can pick it up
                    // again.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Casts whatever GetComponent returns for the ActiveInScroll index. Entitas throws if the
    /// entity lacks that component, so test hasActiveInScroll first.
    /// </summary>
    public ActiveInScrollComponent activeInScroll { get { return (ActiveInScrollComponent)GetComponent(UiComponentsLookup.ActiveInScroll); } }
    public bool hasActiveInScroll { get { return HasComponent(UiComponentsLookup.ActiveInScroll); } }

    /// <summary>
    /// CreateComponent hands back a pooled instance for this index or constructs a new one. index
    /// is then overwritten, clearing any value a pooled instance still held, before AddComponent
    /// runs, so add listeners see the final value. For example, AddActiveInScroll(3) leaves
    /// activeInScroll.index at 3. Throws if the entity already has the component or is no longer
    /// enabled.
    /// </summary>
    public void AddActiveInScroll(System.Int32 newIndex) {
        var index = UiComponentsLookup.ActiveInScroll;
        var component = (ActiveInScrollComponent)CreateComponent(index, typeof(ActiveInScrollComponent));
        component.index = newIndex;
        AddComponent(index, component);
    }

    /// <summary>
    /// Built the same way as AddActiveInScroll, but ReplaceComponent attaches the new instance
    /// whether or not one is present. When the component is absent it acts as an add; when present
    /// it swaps instances, raises a replace event and pools the old one. Use it when the caller
    /// cannot be sure of the current state.
    /// </summary>
    public void ReplaceActiveInScroll(System.Int32 newIndex) {
        var index = UiComponentsLookup.ActiveInScroll;
        var component = (ActiveInScrollComponent)CreateComponent(index, typeof(ActiveInScrollComponent));
        component.index = newIndex;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Detaches the component and returns it to the pool. Entitas throws if no ActiveInScroll is
    /// attached.
    /// </summary>
    public void RemoveActiveInScroll() {
        RemoveComponent(UiComponentsLookup.ActiveInScroll);
    }

    /// <summary>
    /// Shared fallback instance for the AllRewardReceived flag. It is used only when no pooled
    /// instance is waiting.
    /// </summary>
    static readonly AllRewardReceivedComponent allRewardReceivedComponent = new AllRewardReceivedComponent();

    /// <summary>
    /// Works like isActive: true adds the AllRewardReceived component and false removes it. A write
    /// equal to the current state is skipped, so Entitas never sees a duplicate add or a missing
    /// remove.
    /// </summary>
    public bool isAllRewardReceived {
        get { return HasComponent(UiComponentsLookup.AllRewardReceived); }
        set {
            if (value != isAllRewardReceived) {
                var index = UiComponentsLookup.AllRewardReceived;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : allRewardReceivedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Reads the AnnouncerBounceDelayTime component, whose single float is written only through the
    /// Add and Replace methods below. GetComponent throws if the component is absent.
    /// </summary>
    public AnnouncerBounceDelayTimeComponent announcerBounceDelayTime { get { return (AnnouncerBounceDelayTimeComponent)GetComponent(UiComponentsLookup.AnnouncerBounceDelayTime); } }
    public bool hasAnnouncerBounceDelayTime { get { return HasComponent(UiComponentsLookup.AnnouncerBounceDelayTime); } }

    /// <summary>
    /// Stores the float as given with no clamping, so zero, negative or NaN values reach readers of
    /// announcerBounceDelayTime.value unchanged. Throws if the component is already attached.
    /// </summary>
    public void AddAnnouncerBounceDelayTime(System.Single newValue) {
        var index = UiComponentsLookup.AnnouncerBounceDelayTime;
        var component = (AnnouncerBounceDelayTimeComponent)CreateComponent(index, typeof(AnnouncerBounceDelayTimeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Updates the delay on an entity that may already carry it. Unlike Add it never throws for an
    /// existing component, and in that case it raises a replace event instead of an add.
    /// </summary>
    public void ReplaceAnnouncerBounceDelayTime(System.Single newValue) {
        var index = UiComponentsLookup.AnnouncerBounceDelayTime;
        var component = (AnnouncerBounceDelayTimeComponent)CreateComponent(index, typeof(AnnouncerBounceDelayTimeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Entitas throws here when no AnnouncerBounceDelayTime is attached.
    /// </summary>
    public void RemoveAnnouncerBounceDelayTime() {
        RemoveComponent(UiComponentsLookup.AnnouncerBounceDelayTime);
    }

    /// <summary>
    /// Typed view of the Announcer component. Its type field is the only data the methods below
    /// write.
    /// </summary>
    public AnnouncerComponent announcer { get { return (AnnouncerComponent)GetComponent(UiComponentsLookup.Announcer); } }
    public bool hasAnnouncer { get { return HasComponent(UiComponentsLookup.Announcer); } }

    /// <summary>
    /// Attaches an Announcer holding newType. A second Add on the same entity throws, so switch
    /// types with ReplaceAnnouncer.
    /// </summary>
    public void AddAnnouncer(AnnouncerType newType) {
        var index = UiComponentsLookup.Announcer;
        var component = (AnnouncerComponent)CreateComponent(index, typeof(AnnouncerComponent));
        component.type = newType;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a fresh Announcer carrying newType, or adds one if missing. The displaced instance
    /// goes back to the pool.
    /// </summary>
    public void ReplaceAnnouncer(AnnouncerType newType) {
        var index = UiComponentsLookup.Announcer;
        var component = (AnnouncerComponent)CreateComponent(index, typeof(AnnouncerComponent));
        component.type = newType;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Drops the Announcer component, which must be present.
    /// </summary>
    public void RemoveAnnouncer() {
        RemoveComponent(UiComponentsLookup.Announcer);
    }

    /// <summary>
    /// Fallback instance for AnnouncersBlock, shared across entities whenever the pool for that
    /// index is empty.
    /// </summary>
    static readonly AnnouncersBlockComponent announcersBlockComponent = new AnnouncersBlockComponent();

    /// <summary>
    /// True attaches AnnouncersBlock and false detaches it. A repeated write of the current state
    /// is ignored.
    /// </summary>
    public bool isAnnouncersBlock {
        get { return HasComponent(UiComponentsLookup.AnnouncersBlock); }
        set {
            if (value != isAnnouncersBlock) {
                var index = UiComponentsLookup.AnnouncersBlock;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : announcersBlockComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// AnnouncerShowTime is its own component even though, like AnnouncerBounceDelayTime, it holds
    /// one float. Changing one never touches the other.
    /// </summary>
    public AnnouncerShowTimeComponent announcerShowTime { get { return (AnnouncerShowTimeComponent)GetComponent(UiComponentsLookup.AnnouncerShowTime); } }
    public bool hasAnnouncerShowTime { get { return HasComponent(UiComponentsLookup.AnnouncerShowTime); } }

    /// <summary>
    /// Adds AnnouncerShowTime with newValue stored as given. The entity must not already have this
    /// component.
    /// </summary>
    public void AddAnnouncerShowTime(System.Single newValue) {
        var index = UiComponentsLookup.AnnouncerShowTime;
        var component = (AnnouncerShowTimeComponent)CreateComponent(index, typeof(AnnouncerShowTimeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches a new instance on every call. Nothing compares old and new values, so a replace
    /// event fires even when newValue equals the current value.
    /// </summary>
    public void ReplaceAnnouncerShowTime(System.Single newValue) {
        var index = UiComponentsLookup.AnnouncerShowTime;
        var component = (AnnouncerShowTimeComponent)CreateComponent(index, typeof(AnnouncerShowTimeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// AnnouncerShowTime must be present, or Entitas throws.
    /// </summary>
    public void RemoveAnnouncerShowTime() {
        RemoveComponent(UiComponentsLookup.AnnouncerShowTime);
    }

    /// <summary>
    /// Holds the IAnnouncerShowTimeRemovedListener objects registered on this entity. The component
    /// exists only after a list has been attached, so test hasAnnouncerShowTimeRemovedListener
    /// before reading it.
    /// </summary>
    public AnnouncerShowTimeRemovedListenerComponent announcerShowTimeRemovedListener { get { return (AnnouncerShowTimeRemovedListenerComponent)GetComponent(UiComponentsLookup.AnnouncerShowTimeRemovedListener); } }
    public bool hasAnnouncerShowTimeRemovedListener { get { return HasComponent(UiComponentsLookup.AnnouncerShowTimeRemovedListener); } }

    /// <summary>
    /// Attaches the given list by reference, not as a copy. Later edits the caller makes to that
    /// List are visible through the component without any add or replace event.
    /// </summary>
    public void AddAnnouncerShowTimeRemovedListener(List<IAnnouncerShowTimeRemovedListener> newValue) {
        var index = UiComponentsLookup.AnnouncerShowTimeRemovedListener;
        var component = (AnnouncerShowTimeRemovedListenerComponent)CreateComponent(index, typeof(AnnouncerShowTimeRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Wraps the list in a new component and replaces. The single-listener helpers below publish
    /// each change this way, passing back the same list object they just edited.
    /// </summary>
    public void ReplaceAnnouncerShowTimeRemovedListener(List<IAnnouncerShowTimeRemovedListener> newValue) {
        var index = UiComponentsLookup.AnnouncerShowTimeRemovedListener;
        var component = (AnnouncerShowTimeRemovedListenerComponent)CreateComponent(index, typeof(AnnouncerShowTimeRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the whole listener component at once, dropping every registered listener. Throws if
    /// none is attached.
    /// </summary>
    public void RemoveAnnouncerShowTimeRemovedListener() {
        RemoveComponent(UiComponentsLookup.AnnouncerShowTimeRemovedListener);
    }

    /// <summary>
    /// Registers one listener. It reuses the current list when the component exists, or starts an
    /// empty one, then appends and republishes through the Replace method, which also adds the
    /// component the first time.
    /// </summary>
    public void AddAnnouncerShowTimeRemovedListener(IAnnouncerShowTimeRemovedListener value) {
        var list = hasAnnouncerShowTimeRemovedListener
            ? announcerShowTimeRemovedListener.value
            : new List<IAnnouncerShowTimeRemovedListener>();
        // List.Add does not check for duplicates, so registering a listener twice stores two
        // entries. For example, adding a, a and b gives [a, a, b]; one removal of a then leaves
        // [a, b].
        list.Add(value);
        // Replace, not Add, because the component may already exist; ReplaceComponent handles both
        // the first registration and later ones.
        ReplaceAnnouncerShowTimeRemovedListener(list);
    }

    /// <summary>
    /// Unregisters one listener. The component must already exist, because reading
    /// announcerShowTimeRemovedListener throws when it is absent.
    /// </summary>
    public void RemoveAnnouncerShowTimeRemovedListener(IAnnouncerShowTimeRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = announcerShowTimeRemovedListener.value;
        // List.Remove deletes only the first matching entry and leaves the list untouched if the
        // listener is not in it. The list is still republished or removed by the branch below.
        list.Remove(value);
        // With the default removeComponentWhenEmpty of true, dropping the last listener removes
        // the component. Passing false keeps an empty list attached, so
        // hasAnnouncerShowTimeRemovedListener stays true and later registrations reuse that list.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveAnnouncerShowTimeRemovedListener();
        } else  {
            // Republishes the edited list so a replace event marks the change, even though the
            // List object itself stays the same.
            ReplaceAnnouncerShowTimeRemovedListener(list);
        }
    }

    /// <summary>
    /// List of IAnyAllRewardReceivedListener objects on this entity. It exists only after a list
    /// has been attached; reading it otherwise throws.
    /// </summary>
    public AnyAllRewardReceivedListenerComponent anyAllRewardReceivedListener { get { return (AnyAllRewardReceivedListenerComponent)GetComponent(UiComponentsLookup.AnyAllRewardReceivedListener); } }
    public bool hasAnyAllRewardReceivedListener { get { return HasComponent(UiComponentsLookup.AnyAllRewardReceivedListener); } }

    /// <summary>
    /// Attaches the caller's list object itself, so later edits to it bypass the entity's events.
    /// Throws if the component is already present.
    /// </summary>
    public void AddAnyAllRewardReceivedListener(List<IAnyAllRewardReceivedListener> newValue) {
        var index = UiComponentsLookup.AnyAllRewardReceivedListener;
        var component = (AnyAllRewardReceivedListenerComponent)CreateComponent(index, typeof(AnyAllRewardReceivedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches a new component around newValue whether or not one exists, which also makes it the
    /// first-registration path.
    /// </summary>
    public void ReplaceAnyAllRewardReceivedListener(List<IAnyAllRewardReceivedListener> newValue) {
        var index = UiComponentsLookup.AnyAllRewardReceivedListener;
        var component = (AnyAllRewardReceivedListenerComponent)CreateComponent(index, typeof(AnyAllRewardReceivedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Detaches the listener component together with every listener in it.
    /// </summary>
    public void RemoveAnyAllRewardReceivedListener() {
        RemoveComponent(UiComponentsLookup.AnyAllRewardReceivedListener);
    }

    /// <summary>
    /// Appends one listener to the existing list, or to a new list when the component is missing,
    /// then republishes through the Replace method. Duplicates are kept.
    /// </summary>
    public void AddAnyAllRewardReceivedListener(IAnyAllRewardReceivedListener value) {
        var list = hasAnyAllRewardReceivedListener
            ? anyAllRewardReceivedListener.value
            : new List<IAnyAllRewardReceivedListener>();
        list.Add(value);
        ReplaceAnyAllRewardReceivedListener(list);
    }

    /// <summary>
    /// The component must exist, since the list is read through the throwing getter. Removing an
    /// unregistered listener leaves the list unchanged.
    /// </summary>
    public void RemoveAnyAllRewardReceivedListener(IAnyAllRewardReceivedListener value, bool removeComponentWhenEmpty = true) {
        var list = anyAllRewardReceivedListener.value;
        list.Remove(value);
        // An empty list with the default flag removes the component. Any other outcome republishes
        // the list, even if it is empty.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveAnyAllRewardReceivedListener();
        } else  {
            ReplaceAnyAllRewardReceivedListener(list);
        }
    }

    /// <summary>
    /// IAnyAnnouncerListener list on this entity. It is available only while
    /// hasAnyAnnouncerListener is true.
    /// </summary>
    public AnyAnnouncerListenerComponent anyAnnouncerListener { get { return (AnyAnnouncerListenerComponent)GetComponent(UiComponentsLookup.AnyAnnouncerListener); } }
    public bool hasAnyAnnouncerListener { get { return HasComponent(UiComponentsLookup.AnyAnnouncerListener); } }

    /// <summary>
    /// Adds the component around the supplied list without copying it. Throws if the entity already
    /// holds one.
    /// </summary>
    public void AddAnyAnnouncerListener(List<IAnyAnnouncerListener> newValue) {
        var index = UiComponentsLookup.AnyAnnouncerListener;
        var component = (AnyAnnouncerListenerComponent)CreateComponent(index, typeof(AnyAnnouncerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the component with one around newValue, or adds it first. Both single-listener
    /// helpers publish their edits through this method.
    /// </summary>
    public void ReplaceAnyAnnouncerListener(List<IAnyAnnouncerListener> newValue) {
        var index = UiComponentsLookup.AnyAnnouncerListener;
        var component = (AnyAnnouncerListenerComponent)CreateComponent(index, typeof(AnyAnnouncerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes every announcer listener at once by detaching the component.
    /// </summary>
    public void RemoveAnyAnnouncerListener() {
        RemoveComponent(UiComponentsLookup.AnyAnnouncerListener);
    }

    /// <summary>
    /// Example: on an entity with no component, adding listener x creates [x] and attaches it via
    /// replace. Adding y then yields [x, y] in the same List object.
    /// </summary>
    public void AddAnyAnnouncerListener(IAnyAnnouncerListener value) {
        var list = hasAnyAnnouncerListener
            ? anyAnnouncerListener.value
            : new List<IAnyAnnouncerListener>();
        list.Add(value);
        ReplaceAnyAnnouncerListener(list);
    }

    /// <summary>
    /// Reads the list directly, so on an entity without AnyAnnouncerListener this throws before
    /// anything is removed.
    /// </summary>
    public void RemoveAnyAnnouncerListener(IAnyAnnouncerListener value, bool removeComponentWhenEmpty = true) {
        var list = anyAnnouncerListener.value;
        list.Remove(value);
        // Removing y and then x from [x, y] empties the list on the second call. With the default
        // flag, the component is then detached instead of replaced.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveAnyAnnouncerListener();
        } else  {
            ReplaceAnyAnnouncerListener(list);
        }
    }

    /// <summary>
    /// IAnyCarHealingListener list for this entity. Check hasAnyCarHealingListener before reading
    /// it.
    /// </summary>
    public AnyCarHealingListenerComponent anyCarHealingListener { get { return (AnyCarHealingListenerComponent)GetComponent(UiComponentsLookup.AnyCarHealingListener); } }
    public bool hasAnyCarHealingListener { get { return HasComponent(UiComponentsLookup.AnyCarHealingListener); } }

    /// <summary>
    /// Stores a reference to the caller's list. The component must not already be attached.
    /// </summary>
    public void AddAnyCarHealingListener(List<IAnyCarHealingListener> newValue) {
        var index = UiComponentsLookup.AnyCarHealingListener;
        var component = (AnyCarHealingListenerComponent)CreateComponent(index, typeof(AnyCarHealingListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a fresh component around newValue and replaces. A replace event fires even when the
    /// list is the same object as before.
    /// </summary>
    public void ReplaceAnyCarHealingListener(List<IAnyCarHealingListener> newValue) {
        var index = UiComponentsLookup.AnyCarHealingListener;
        var component = (AnyCarHealingListenerComponent)CreateComponent(index, typeof(AnyCarHealingListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Discards the whole listener list. Throws when nothing is attached.
    /// </summary>
    public void RemoveAnyCarHealingListener() {
        RemoveComponent(UiComponentsLookup.AnyCarHealingListener);
    }

    /// <summary>
    /// Grows the list by one, creating it on first use. The same listener added twice is kept
    /// twice.
    /// </summary>
    public void AddAnyCarHealingListener(IAnyCarHealingListener value) {
        var list = hasAnyCarHealingListener
            ? anyCarHealingListener.value
            : new List<IAnyCarHealingListener>();
        list.Add(value);
        ReplaceAnyCarHealingListener(list);
    }

    /// <summary>
    /// Only the first matching entry is removed, so a listener registered twice needs two calls
    /// before it is fully gone.
    /// </summary>
    public void RemoveAnyCarHealingListener(IAnyCarHealingListener value, bool removeComponentWhenEmpty = true) {
        var list = anyCarHealingListener.value;
        list.Remove(value);
        // Passing false for removeComponentWhenEmpty keeps the empty list attached for later reuse
        // instead of detaching it.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveAnyCarHealingListener();
        } else  {
            ReplaceAnyCarHealingListener(list);
        }
    }

    /// <summary>
    /// List of IAnyCarIncomingDamageListener objects. It is separate from AnyCarHealingListener's
    /// list, so a listener must register in each list it wants.
    /// </summary>
    public AnyCarIncomingDamageListenerComponent anyCarIncomingDamageListener { get { return (AnyCarIncomingDamageListenerComponent)GetComponent(UiComponentsLookup.AnyCarIncomingDamageListener); } }
    public bool hasAnyCarIncomingDamageListener { get { return HasComponent(UiComponentsLookup.AnyCarIncomingDamageListener); } }

    /// <summary>
    /// Attaches newValue as is. Later changes the caller makes to it are not announced.
    /// </summary>
    public void AddAnyCarIncomingDamageListener(List<IAnyCarIncomingDamageListener> newValue) {
        var index = UiComponentsLookup.AnyCarIncomingDamageListener;
        var component = (AnyCarIncomingDamageListenerComponent)CreateComponent(index, typeof(AnyCarIncomingDamageListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// This replace path also works as the add path, because ReplaceComponent adds a missing
    /// component.
    /// </summary>
    public void ReplaceAnyCarIncomingDamageListener(List<IAnyCarIncomingDamageListener> newValue) {
        var index = UiComponentsLookup.AnyCarIncomingDamageListener;
        var component = (AnyCarIncomingDamageListenerComponent)CreateComponent(index, typeof(AnyCarIncomingDamageListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the component and all registered listeners. The component must be present.
    /// </summary>
    public void RemoveAnyCarIncomingDamageListener() {
        RemoveComponent(UiComponentsLookup.AnyCarIncomingDamageListener);
    }

    /// <summary>
    /// Reuses the stored list when present, so earlier registrations survive, then appends and
    /// republishes.
    /// </summary>
    public void AddAnyCarIncomingDamageListener(IAnyCarIncomingDamageListener value) {
        var list = hasAnyCarIncomingDamageListener
            ? anyCarIncomingDamageListener.value
            : new List<IAnyCarIncomingDamageListener>();
        list.Add(value);
        ReplaceAnyCarIncomingDamageListener(list);
    }

    /// <summary>
    /// Throws via the getter if no list is attached. Otherwise it removes the first occurrence of
    /// value, if there is one.
    /// </summary>
    public void RemoveAnyCarIncomingDamageListener(IAnyCarIncomingDamageListener value, bool removeComponentWhenEmpty = true) {
        var list = anyCarIncomingDamageListener.value;
        list.Remove(value);
        // The component leaves the entity only when the list becomes empty and the default flag is
        // kept. Every other case republishes the list.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveAnyCarIncomingDamageListener();
        } else  {
            ReplaceAnyCarIncomingDamageListener(list);
        }
    }

    /// <summary>
    /// IAnyCollectionNodeListener list. The helper below accepts a null listener, which List.Add
    /// stores like any other entry.
    /// </summary>
    public AnyCollectionNodeListenerComponent anyCollectionNodeListener { get { return (AnyCollectionNodeListenerComponent)GetComponent(UiComponentsLookup.AnyCollectionNodeListener); } }
    public bool hasAnyCollectionNodeListener { get { return HasComponent(UiComponentsLookup.AnyCollectionNodeListener); } }

    /// <summary>
    /// Attaches the list object given, with no copy and no null check on the list itself.
    /// </summary>
    public void AddAnyCollectionNodeListener(List<IAnyCollectionNodeListener> newValue) {
        var index = UiComponentsLookup.AnyCollectionNodeListener;
        var component = (AnyCollectionNodeListenerComponent)CreateComponent(index, typeof(AnyCollectionNodeListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces or adds the component around newValue. The single-listener helpers publish their
    /// edits through this method.
    /// </summary>
    public void ReplaceAnyCollectionNodeListener(List<IAnyCollectionNodeListener> newValue) {
        var index = UiComponentsLookup.AnyCollectionNodeListener;
        var component = (AnyCollectionNodeListenerComponent)CreateComponent(index, typeof(AnyCollectionNodeListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Detaches the collection-node listener list in one step. Throws if it is absent.
    /// </summary>
    public void RemoveAnyCollectionNodeListener() {
        RemoveComponent(UiComponentsLookup.AnyCollectionNodeListener);
    }

    /// <summary>
    /// First registration creates the list; later ones append to the existing list, so order of
    /// registration is preserved in the List.
    /// </summary>
    public void AddAnyCollectionNodeListener(IAnyCollectionNodeListener value) {
        var list = hasAnyCollectionNodeListener
            ? anyCollectionNodeListener.value
            : new List<IAnyCollectionNodeListener>();
        list.Add(value);
        ReplaceAnyCollectionNodeListener(list);
    }

    /// <summary>
    /// Precondition: hasAnyCollectionNodeListener must be true. Otherwise reading the list throws
    /// before any removal happens.
    /// </summary>
    public void RemoveAnyCollectionNodeListener(IAnyCollectionNodeListener value, bool removeComponentWhenEmpty = true) {
        var list = anyCollectionNodeListener.value;
        list.Remove(value);
        // Example: [a] minus a is empty, so the component is removed. With
        // removeComponentWhenEmpty false, the empty list would be republished instead.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveAnyCollectionNodeListener();
        } else  {
            ReplaceAnyCollectionNodeListener(list);
        }
    }

    /// <summary>
    /// List of IAnyGetRewardCardListener objects. It is independent of the isGetRewardCard flag
    /// further down, which holds no list.
    /// </summary>
    public AnyGetRewardCardListenerComponent anyGetRewardCardListener { get { return (AnyGetRewardCardListenerComponent)GetComponent(UiComponentsLookup.AnyGetRewardCardListener); } }
    public bool hasAnyGetRewardCardListener { get { return HasComponent(UiComponentsLookup.AnyGetRewardCardListener); } }

    /// <summary>
    /// Stores the caller's list by reference. A second Add for this index throws.
    /// </summary>
    public void AddAnyGetRewardCardListener(List<IAnyGetRewardCardListener> newValue) {
        var index = UiComponentsLookup.AnyGetRewardCardListener;
        var component = (AnyGetRewardCardListenerComponent)CreateComponent(index, typeof(AnyGetRewardCardListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// New component around newValue, attached by replace. It adds the component if none is
    /// present.
    /// </summary>
    public void ReplaceAnyGetRewardCardListener(List<IAnyGetRewardCardListener> newValue) {
        var index = UiComponentsLookup.AnyGetRewardCardListener;
        var component = (AnyGetRewardCardListenerComponent)CreateComponent(index, typeof(AnyGetRewardCardListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the component and with it every registered listener.
    /// </summary>
    public void RemoveAnyGetRewardCardListener() {
        RemoveComponent(UiComponentsLookup.AnyGetRewardCardListener);
    }

    /// <summary>
    /// Appends value to the current list, or to a new list, and republishes. A duplicate
    /// registration results in a duplicate entry.
    /// </summary>
    public void AddAnyGetRewardCardListener(IAnyGetRewardCardListener value) {
        var list = hasAnyGetRewardCardListener
            ? anyGetRewardCardListener.value
            : new List<IAnyGetRewardCardListener>();
        list.Add(value);
        ReplaceAnyGetRewardCardListener(list);
    }

    /// <summary>
    /// Reading anyGetRewardCardListener throws when the component is missing, so only call this
    /// after a registration.
    /// </summary>
    public void RemoveAnyGetRewardCardListener(IAnyGetRewardCardListener value, bool removeComponentWhenEmpty = true) {
        var list = anyGetRewardCardListener.value;
        list.Remove(value);
        // Drops the component once no listeners remain and the default flag is in effect;
        // otherwise replaces it with the same list.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveAnyGetRewardCardListener();
        } else  {
            ReplaceAnyGetRewardCardListener(list);
        }
    }

    /// <summary>
    /// IAnyRewardsListener list for this entity. It is kept apart from the Rewards component, which
    /// holds reward data rather than listeners.
    /// </summary>
    public AnyRewardsListenerComponent anyRewardsListener { get { return (AnyRewardsListenerComponent)GetComponent(UiComponentsLookup.AnyRewardsListener); } }
    public bool hasAnyRewardsListener { get { return HasComponent(UiComponentsLookup.AnyRewardsListener); } }

    /// <summary>
    /// Attaches newValue without copying. The entity must not already have this component.
    /// </summary>
    public void AddAnyRewardsListener(List<IAnyRewardsListener> newValue) {
        var index = UiComponentsLookup.AnyRewardsListener;
        var component = (AnyRewardsListenerComponent)CreateComponent(index, typeof(AnyRewardsListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace, or add when absent. A replace event fires on each call.
    /// </summary>
    public void ReplaceAnyRewardsListener(List<IAnyRewardsListener> newValue) {
        var index = UiComponentsLookup.AnyRewardsListener;
        var component = (AnyRewardsListenerComponent)CreateComponent(index, typeof(AnyRewardsListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Detaches the rewards listener list entirely.
    /// </summary>
    public void RemoveAnyRewardsListener() {
        RemoveComponent(UiComponentsLookup.AnyRewardsListener);
    }

    /// <summary>
    /// Registers one listener. Because the stored List is reused, any outside holder of that list
    /// sees the new entry too.
    /// </summary>
    public void AddAnyRewardsListener(IAnyRewardsListener value) {
        var list = hasAnyRewardsListener
            ? anyRewardsListener.value
            : new List<IAnyRewardsListener>();
        list.Add(value);
        ReplaceAnyRewardsListener(list);
    }

    /// <summary>
    /// Removes the first occurrence of value. If the component is missing, the getter throws first.
    /// </summary>
    public void RemoveAnyRewardsListener(IAnyRewardsListener value, bool removeComponentWhenEmpty = true) {
        var list = anyRewardsListener.value;
        list.Remove(value);
        // Empty list plus default flag detaches the component; any other state is republished.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveAnyRewardsListener();
        } else  {
            ReplaceAnyRewardsListener(list);
        }
    }

    /// <summary>
    /// IAnyRewardsQuantityListener list. It exists only while a list has been attached.
    /// </summary>
    public AnyRewardsQuantityListenerComponent anyRewardsQuantityListener { get { return (AnyRewardsQuantityListenerComponent)GetComponent(UiComponentsLookup.AnyRewardsQuantityListener); } }
    public bool hasAnyRewardsQuantityListener { get { return HasComponent(UiComponentsLookup.AnyRewardsQuantityListener); } }

    /// <summary>
    /// Attaches the caller's list as given. Throws if already present.
    /// </summary>
    public void AddAnyRewardsQuantityListener(List<IAnyRewardsQuantityListener> newValue) {
        var index = UiComponentsLookup.AnyRewardsQuantityListener;
        var component = (AnyRewardsQuantityListenerComponent)CreateComponent(index, typeof(AnyRewardsQuantityListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Publishes newValue through a replace, or through an add when the component is missing.
    /// </summary>
    public void ReplaceAnyRewardsQuantityListener(List<IAnyRewardsQuantityListener> newValue) {
        var index = UiComponentsLookup.AnyRewardsQuantityListener;
        var component = (AnyRewardsQuantityListenerComponent)CreateComponent(index, typeof(AnyRewardsQuantityListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the component along with every registered rewards-quantity listener.
    /// </summary>
    public void RemoveAnyRewardsQuantityListener() {
        RemoveComponent(UiComponentsLookup.AnyRewardsQuantityListener);
    }

    /// <summary>
    /// Example: adding p to an existing [q] gives [q, p] in the same List, followed by one replace
    /// event.
    /// </summary>
    public void AddAnyRewardsQuantityListener(IAnyRewardsQuantityListener value) {
        var list = hasAnyRewardsQuantityListener
            ? anyRewardsQuantityListener.value
            : new List<IAnyRewardsQuantityListener>();
        list.Add(value);
        ReplaceAnyRewardsQuantityListener(list);
    }

    /// <summary>
    /// Requires an attached list. Removing a listener not in it changes nothing, but a republish
    /// still follows unless the list is empty.
    /// </summary>
    public void RemoveAnyRewardsQuantityListener(IAnyRewardsQuantityListener value, bool removeComponentWhenEmpty = true) {
        var list = anyRewardsQuantityListener.value;
        list.Remove(value);
        // With the list emptied and the default true, the component is removed; otherwise the list
        // is republished.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveAnyRewardsQuantityListener();
        } else  {
            ReplaceAnyRewardsQuantityListener(list);
        }
    }

    /// <summary>
    /// IAnyShopButtonListener list for this entity. Test hasAnyShopButtonListener before reading
    /// it.
    /// </summary>
    public AnyShopButtonListenerComponent anyShopButtonListener { get { return (AnyShopButtonListenerComponent)GetComponent(UiComponentsLookup.AnyShopButtonListener); } }
    public bool hasAnyShopButtonListener { get { return HasComponent(UiComponentsLookup.AnyShopButtonListener); } }

    /// <summary>
    /// Adds the component around newValue by reference. Throws on a second add.
    /// </summary>
    public void AddAnyShopButtonListener(List<IAnyShopButtonListener> newValue) {
        var index = UiComponentsLookup.AnyShopButtonListener;
        var component = (AnyShopButtonListenerComponent)CreateComponent(index, typeof(AnyShopButtonListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches a fresh component around newValue, replacing any existing one.
    /// </summary>
    public void ReplaceAnyShopButtonListener(List<IAnyShopButtonListener> newValue) {
        var index = UiComponentsLookup.AnyShopButtonListener;
        var component = (AnyShopButtonListenerComponent)CreateComponent(index, typeof(AnyShopButtonListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Detaches the shop-button listener list. The component must be present.
    /// </summary>
    public void RemoveAnyShopButtonListener() {
        RemoveComponent(UiComponentsLookup.AnyShopButtonListener);
    }

    /// <summary>
    /// Creates the list on first use, then appends and republishes. Repeated registration of one
    /// listener is not filtered.
    /// </summary>
    public void AddAnyShopButtonListener(IAnyShopButtonListener value) {
        var list = hasAnyShopButtonListener
            ? anyShopButtonListener.value
            : new List<IAnyShopButtonListener>();
        list.Add(value);
        ReplaceAnyShopButtonListener(list);
    }

    /// <summary>
    /// Reads the list through the throwing getter, so an entity without the component fails here.
    /// </summary>
    public void RemoveAnyShopButtonListener(IAnyShopButtonListener value, bool removeComponentWhenEmpty = true) {
        var list = anyShopButtonListener.value;
        list.Remove(value);
        // Only an empty list with the default flag removes the component; an emptied list kept by
        // passing false stays attached.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveAnyShopButtonListener();
        } else  {
            ReplaceAnyShopButtonListener(list);
        }
    }

    /// <summary>
    /// IAnyShopTypeListener list. It is separate from the ShopType and ShopScreenType value
    /// components below.
    /// </summary>
    public AnyShopTypeListenerComponent anyShopTypeListener { get { return (AnyShopTypeListenerComponent)GetComponent(UiComponentsLookup.AnyShopTypeListener); } }
    public bool hasAnyShopTypeListener { get { return HasComponent(UiComponentsLookup.AnyShopTypeListener); } }

    /// <summary>
    /// Stores the supplied List itself. The entity must not yet have this component.
    /// </summary>
    public void AddAnyShopTypeListener(List<IAnyShopTypeListener> newValue) {
        var index = UiComponentsLookup.AnyShopTypeListener;
        var component = (AnyShopTypeListenerComponent)CreateComponent(index, typeof(AnyShopTypeListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add of the listener component around newValue.
    /// </summary>
    public void ReplaceAnyShopTypeListener(List<IAnyShopTypeListener> newValue) {
        var index = UiComponentsLookup.AnyShopTypeListener;
        var component = (AnyShopTypeListenerComponent)CreateComponent(index, typeof(AnyShopTypeListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes all shop-type listeners at once.
    /// </summary>
    public void RemoveAnyShopTypeListener() {
        RemoveComponent(UiComponentsLookup.AnyShopTypeListener);
    }

    /// <summary>
    /// Appends value to the existing or newly created list and republishes it with a replace.
    /// </summary>
    public void AddAnyShopTypeListener(IAnyShopTypeListener value) {
        var list = hasAnyShopTypeListener
            ? anyShopTypeListener.value
            : new List<IAnyShopTypeListener>();
        list.Add(value);
        ReplaceAnyShopTypeListener(list);
    }

    /// <summary>
    /// Unregisters the first matching listener. The component must already be attached.
    /// </summary>
    public void RemoveAnyShopTypeListener(IAnyShopTypeListener value, bool removeComponentWhenEmpty = true) {
        var list = anyShopTypeListener.value;
        list.Remove(value);
        // The component is detached when the list is empty and removeComponentWhenEmpty is true;
        // otherwise the list is republished.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveAnyShopTypeListener();
        } else  {
            ReplaceAnyShopTypeListener(list);
        }
    }

    /// <summary>
    /// IAnyVfxCardTypeListener list on this entity. It is present only after registration.
    /// </summary>
    public AnyVfxCardTypeListenerComponent anyVfxCardTypeListener { get { return (AnyVfxCardTypeListenerComponent)GetComponent(UiComponentsLookup.AnyVfxCardTypeListener); } }
    public bool hasAnyVfxCardTypeListener { get { return HasComponent(UiComponentsLookup.AnyVfxCardTypeListener); } }

    /// <summary>
    /// Attaches the given list without copying. A duplicate add throws.
    /// </summary>
    public void AddAnyVfxCardTypeListener(List<IAnyVfxCardTypeListener> newValue) {
        var index = UiComponentsLookup.AnyVfxCardTypeListener;
        var component = (AnyVfxCardTypeListenerComponent)CreateComponent(index, typeof(AnyVfxCardTypeListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the listener component with one around newValue, adding it if absent.
    /// </summary>
    public void ReplaceAnyVfxCardTypeListener(List<IAnyVfxCardTypeListener> newValue) {
        var index = UiComponentsLookup.AnyVfxCardTypeListener;
        var component = (AnyVfxCardTypeListenerComponent)CreateComponent(index, typeof(AnyVfxCardTypeListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Detaches the list and every listener in it.
    /// </summary>
    public void RemoveAnyVfxCardTypeListener() {
        RemoveComponent(UiComponentsLookup.AnyVfxCardTypeListener);
    }

    /// <summary>
    /// Example: registering v twice produces [v, v], and each registration triggers its own replace
    /// event.
    /// </summary>
    public void AddAnyVfxCardTypeListener(IAnyVfxCardTypeListener value) {
        var list = hasAnyVfxCardTypeListener
            ? anyVfxCardTypeListener.value
            : new List<IAnyVfxCardTypeListener>();
        list.Add(value);
        ReplaceAnyVfxCardTypeListener(list);
    }

    /// <summary>
    /// Removes one occurrence of value. Continuing the example, [v, v] becomes [v] and the
    /// component stays.
    /// </summary>
    public void RemoveAnyVfxCardTypeListener(IAnyVfxCardTypeListener value, bool removeComponentWhenEmpty = true) {
        var list = anyVfxCardTypeListener.value;
        list.Remove(value);
        // Only when the last entry goes, and the flag is left at its default, is the component
        // removed.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveAnyVfxCardTypeListener();
        } else  {
            ReplaceAnyVfxCardTypeListener(list);
        }
    }

    /// <summary>
    /// IAnyVfxChestTypeListener list, kept apart from the card-type listener list above.
    /// </summary>
    public AnyVfxChestTypeListenerComponent anyVfxChestTypeListener { get { return (AnyVfxChestTypeListenerComponent)GetComponent(UiComponentsLookup.AnyVfxChestTypeListener); } }
    public bool hasAnyVfxChestTypeListener { get { return HasComponent(UiComponentsLookup.AnyVfxChestTypeListener); } }

    /// <summary>
    /// Stores newValue by reference. Throws when the component already exists.
    /// </summary>
    public void AddAnyVfxChestTypeListener(List<IAnyVfxChestTypeListener> newValue) {
        var index = UiComponentsLookup.AnyVfxChestTypeListener;
        var component = (AnyVfxChestTypeListenerComponent)CreateComponent(index, typeof(AnyVfxChestTypeListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace path that also adds, used by the helpers below to publish edits.
    /// </summary>
    public void ReplaceAnyVfxChestTypeListener(List<IAnyVfxChestTypeListener> newValue) {
        var index = UiComponentsLookup.AnyVfxChestTypeListener;
        var component = (AnyVfxChestTypeListenerComponent)CreateComponent(index, typeof(AnyVfxChestTypeListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the chest-type listener component in one call.
    /// </summary>
    public void RemoveAnyVfxChestTypeListener() {
        RemoveComponent(UiComponentsLookup.AnyVfxChestTypeListener);
    }

    /// <summary>
    /// Reuses or creates the list, appends value and republishes.
    /// </summary>
    public void AddAnyVfxChestTypeListener(IAnyVfxChestTypeListener value) {
        var list = hasAnyVfxChestTypeListener
            ? anyVfxChestTypeListener.value
            : new List<IAnyVfxChestTypeListener>();
        list.Add(value);
        ReplaceAnyVfxChestTypeListener(list);
    }

    /// <summary>
    /// The getter throws when no list is attached; an absent listener leaves the list unchanged.
    /// </summary>
    public void RemoveAnyVfxChestTypeListener(IAnyVfxChestTypeListener value, bool removeComponentWhenEmpty = true) {
        var list = anyVfxChestTypeListener.value;
        list.Remove(value);
        // An empty list is removed under the default flag, or republished when the caller passed
        // false.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveAnyVfxChestTypeListener();
        } else  {
            ReplaceAnyVfxChestTypeListener(list);
        }
    }

    /// <summary>
    /// Asset component with a single string name. Read it only when hasAsset is true.
    /// </summary>
    public AssetComponent asset { get { return (AssetComponent)GetComponent(UiComponentsLookup.Asset); } }
    public bool hasAsset { get { return HasComponent(UiComponentsLookup.Asset); } }

    /// <summary>
    /// Stores newName as given; null is not rejected. Throws if an Asset is already attached.
    /// </summary>
    public void AddAsset(System.String newName) {
        var index = UiComponentsLookup.Asset;
        var component = (AssetComponent)CreateComponent(index, typeof(AssetComponent));
        component.name = newName;
        AddComponent(index, component);
    }

    /// <summary>
    /// Changes the name by attaching a new Asset instance. This raises a replace event, or an add
    /// event when there was none.
    /// </summary>
    public void ReplaceAsset(System.String newName) {
        var index = UiComponentsLookup.Asset;
        var component = (AssetComponent)CreateComponent(index, typeof(AssetComponent));
        component.name = newName;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the Asset component. It must be present.
    /// </summary>
    public void RemoveAsset() {
        RemoveComponent(UiComponentsLookup.Asset);
    }

    /// <summary>
    /// Shared fallback instance for the AssetLoaded flag when its pool is empty.
    /// </summary>
    static readonly AssetLoadedComponent assetLoadedComponent = new AssetLoadedComponent();

    /// <summary>
    /// Presence flag: true attaches AssetLoaded and false detaches it. It is independent of the
    /// Asset component, so nothing here sets it when an Asset is added.
    /// </summary>
    public bool isAssetLoaded {
        get { return HasComponent(UiComponentsLookup.AssetLoaded); }
        set {
            if (value != isAssetLoaded) {
                var index = UiComponentsLookup.AssetLoaded;
                if (value) {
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
    /// BankType component holding a CurrencyType in its currencyType field.
    /// </summary>
    public BankTypeComponent bankType { get { return (BankTypeComponent)GetComponent(UiComponentsLookup.BankType); } }
    public bool hasBankType { get { return HasComponent(UiComponentsLookup.BankType); } }

    /// <summary>
    /// Attaches a BankType with newCurrencyType. The entity must not already have one.
    /// </summary>
    public void AddBankType(CurrencyType newCurrencyType) {
        var index = UiComponentsLookup.BankType;
        var component = (BankTypeComponent)CreateComponent(index, typeof(BankTypeComponent));
        component.currencyType = newCurrencyType;
        AddComponent(index, component);
    }

    /// <summary>
    /// Switches the currency by replacing the component, or adds it if missing.
    /// </summary>
    public void ReplaceBankType(CurrencyType newCurrencyType) {
        var index = UiComponentsLookup.BankType;
        var component = (BankTypeComponent)CreateComponent(index, typeof(BankTypeComponent));
        component.currencyType = newCurrencyType;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the BankType component, which must be present.
    /// </summary>
    public void RemoveBankType() {
        RemoveComponent(UiComponentsLookup.BankType);
    }

    /// <summary>
    /// Fallback instance for BlockUserTouch, shared by every entity that sets the flag while the
    /// pool is empty.
    /// </summary>
    static readonly BlockUserTouchComponent blockUserTouchComponent = new BlockUserTouchComponent();

    /// <summary>
    /// True adds BlockUserTouch and false removes it. Writes that match the current state are
    /// dropped.
    /// </summary>
    public bool isBlockUserTouch {
        get { return HasComponent(UiComponentsLookup.BlockUserTouch); }
        set {
            if (value != isBlockUserTouch) {
                var index = UiComponentsLookup.BlockUserTouch;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : blockUserTouchComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback instance for the Blur flag.
    /// </summary>
    static readonly BlurComponent blurComponent = new BlurComponent();

    /// <summary>
    /// Adds or removes the Blur component. It is separate from BlurOrder, so setting the flag does
    /// not set an order.
    /// </summary>
    public bool isBlur {
        get { return HasComponent(UiComponentsLookup.Blur); }
        set {
            if (value != isBlur) {
                var index = UiComponentsLookup.Blur;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : blurComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// BlurOrder holds a single int. Read it only when hasBlurOrder is true.
    /// </summary>
    public BlurOrderComponent blurOrder { get { return (BlurOrderComponent)GetComponent(UiComponentsLookup.BlurOrder); } }
    public bool hasBlurOrder { get { return HasComponent(UiComponentsLookup.BlurOrder); } }

    /// <summary>
    /// Stores newValue with no range check, so any int, negative included, is accepted. Throws if
    /// already attached.
    /// </summary>
    public void AddBlurOrder(System.Int32 newValue) {
        var index = UiComponentsLookup.BlurOrder;
        var component = (BlurOrderComponent)CreateComponent(index, typeof(BlurOrderComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Updates the order by replacing the component, which raises a replace event even for an
    /// unchanged number.
    /// </summary>
    public void ReplaceBlurOrder(System.Int32 newValue) {
        var index = UiComponentsLookup.BlurOrder;
        var component = (BlurOrderComponent)CreateComponent(index, typeof(BlurOrderComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes BlurOrder. It must be present.
    /// </summary>
    public void RemoveBlurOrder() {
        RemoveComponent(UiComponentsLookup.BlurOrder);
    }

    /// <summary>
    /// Card component whose type field is a CardType.
    /// </summary>
    public CardComponent card { get { return (CardComponent)GetComponent(UiComponentsLookup.Card); } }
    public bool hasCard { get { return HasComponent(UiComponentsLookup.Card); } }

    /// <summary>
    /// Attaches a Card with newType. A second Add throws, so use ReplaceCard to change it.
    /// </summary>
    public void AddCard(CardType newType) {
        var index = UiComponentsLookup.Card;
        var component = (CardComponent)CreateComponent(index, typeof(CardComponent));
        component.type = newType;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the Card, or adds one, with newType.
    /// </summary>
    public void ReplaceCard(CardType newType) {
        var index = UiComponentsLookup.Card;
        var component = (CardComponent)CreateComponent(index, typeof(CardComponent));
        component.type = newType;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the Card component, which must be present.
    /// </summary>
    public void RemoveCard() {
        RemoveComponent(UiComponentsLookup.Card);
    }

    /// <summary>
    /// CardHandler stores a reference to a CardEntity from another context in its handler field.
    /// </summary>
    public CardHandlerComponent cardHandler { get { return (CardHandlerComponent)GetComponent(UiComponentsLookup.CardHandler); } }
    public bool hasCardHandler { get { return HasComponent(UiComponentsLookup.CardHandler); } }

    /// <summary>
    /// Stores newHandler as given, null included. The reference does not follow the CardEntity's
    /// later state.
    /// </summary>
    public void AddCardHandler(CardEntity newHandler) {
        var index = UiComponentsLookup.CardHandler;
        var component = (CardHandlerComponent)CreateComponent(index, typeof(CardHandlerComponent));
        component.handler = newHandler;
        AddComponent(index, component);
    }

    /// <summary>
    /// Points the entity at a different CardEntity by replacing the component.
    /// </summary>
    public void ReplaceCardHandler(CardEntity newHandler) {
        var index = UiComponentsLookup.CardHandler;
        var component = (CardHandlerComponent)CreateComponent(index, typeof(CardHandlerComponent));
        component.handler = newHandler;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Drops the reference to the CardEntity; the CardEntity itself is not touched.
    /// </summary>
    public void RemoveCardHandler() {
        RemoveComponent(UiComponentsLookup.CardHandler);
    }

    /// <summary>
    /// CarHealing holds one float value.
    /// </summary>
    public CarHealingComponent carHealing { get { return (CarHealingComponent)GetComponent(UiComponentsLookup.CarHealing); } }
    public bool hasCarHealing { get { return HasComponent(UiComponentsLookup.CarHealing); } }

    /// <summary>
    /// Adds CarHealing with newValue unchecked. Throws if present.
    /// </summary>
    public void AddCarHealing(System.Single newValue) {
        var index = UiComponentsLookup.CarHealing;
        var component = (CarHealingComponent)CreateComponent(index, typeof(CarHealingComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add of the healing value. Every call fires an event, even when the value is
    /// unchanged.
    /// </summary>
    public void ReplaceCarHealing(System.Single newValue) {
        var index = UiComponentsLookup.CarHealing;
        var component = (CarHealingComponent)CreateComponent(index, typeof(CarHealingComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes CarHealing. It must be present.
    /// </summary>
    public void RemoveCarHealing() {
        RemoveComponent(UiComponentsLookup.CarHealing);
    }

    /// <summary>
    /// CarIncomingDamage holds one float, separate from CarHealing.
    /// </summary>
    public CarIncomingDamageComponent carIncomingDamage { get { return (CarIncomingDamageComponent)GetComponent(UiComponentsLookup.CarIncomingDamage); } }
    public bool hasCarIncomingDamage { get { return HasComponent(UiComponentsLookup.CarIncomingDamage); } }

    /// <summary>
    /// Adds the damage value as given; negative values are not rejected.
    /// </summary>
    public void AddCarIncomingDamage(System.Single newValue) {
        var index = UiComponentsLookup.CarIncomingDamage;
        var component = (CarIncomingDamageComponent)CreateComponent(index, typeof(CarIncomingDamageComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Overwrites the damage value with a new component instance.
    /// </summary>
    public void ReplaceCarIncomingDamage(System.Single newValue) {
        var index = UiComponentsLookup.CarIncomingDamage;
        var component = (CarIncomingDamageComponent)CreateComponent(index, typeof(CarIncomingDamageComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes CarIncomingDamage; throws if it is missing.
    /// </summary>
    public void RemoveCarIncomingDamage() {
        RemoveComponent(UiComponentsLookup.CarIncomingDamage);
    }

    /// <summary>
    /// ChestBoostInfo keeps a MetaEntity reference in chestEntity. It is distinct from
    /// ChestHandler, though both may point at the same MetaEntity.
    /// </summary>
    public ChestBoostInfoComponent chestBoostInfo { get { return (ChestBoostInfoComponent)GetComponent(UiComponentsLookup.ChestBoostInfo); } }
    public bool hasChestBoostInfo { get { return HasComponent(UiComponentsLookup.ChestBoostInfo); } }

    /// <summary>
    /// Stores newChestEntity by reference with no null check. Throws if already attached.
    /// </summary>
    public void AddChestBoostInfo(MetaEntity newChestEntity) {
        var index = UiComponentsLookup.ChestBoostInfo;
        var component = (ChestBoostInfoComponent)CreateComponent(index, typeof(ChestBoostInfoComponent));
        component.chestEntity = newChestEntity;
        AddComponent(index, component);
    }

    /// <summary>
    /// Retargets the boost info to another MetaEntity via replace.
    /// </summary>
    public void ReplaceChestBoostInfo(MetaEntity newChestEntity) {
        var index = UiComponentsLookup.ChestBoostInfo;
        var component = (ChestBoostInfoComponent)CreateComponent(index, typeof(ChestBoostInfoComponent));
        component.chestEntity = newChestEntity;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes ChestBoostInfo without affecting the referenced MetaEntity.
    /// </summary>
    public void RemoveChestBoostInfo() {
        RemoveComponent(UiComponentsLookup.ChestBoostInfo);
    }

    /// <summary>
    /// ChestHandler keeps a MetaEntity reference in its value field.
    /// </summary>
    public ChestHandlerComponent chestHandler { get { return (ChestHandlerComponent)GetComponent(UiComponentsLookup.ChestHandler); } }
    public bool hasChestHandler { get { return HasComponent(UiComponentsLookup.ChestHandler); } }

    /// <summary>
    /// Attaches the handler reference as given. A second Add throws.
    /// </summary>
    public void AddChestHandler(MetaEntity newValue) {
        var index = UiComponentsLookup.ChestHandler;
        var component = (ChestHandlerComponent)CreateComponent(index, typeof(ChestHandlerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the handler reference, adding the component if absent.
    /// </summary>
    public void ReplaceChestHandler(MetaEntity newValue) {
        var index = UiComponentsLookup.ChestHandler;
        var component = (ChestHandlerComponent)CreateComponent(index, typeof(ChestHandlerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes ChestHandler. It must be present.
    /// </summary>
    public void RemoveChestHandler() {
        RemoveComponent(UiComponentsLookup.ChestHandler);
    }

    /// <summary>
    /// Shared fallback instance for the ChestShadow flag.
    /// </summary>
    static readonly ChestShadowComponent chestShadowComponent = new ChestShadowComponent();

    /// <summary>
    /// True attaches ChestShadow and false detaches it. Redundant writes do nothing.
    /// </summary>
    public bool isChestShadow {
        get { return HasComponent(UiComponentsLookup.ChestShadow); }
        set {
            if (value != isChestShadow) {
                var index = UiComponentsLookup.ChestShadow;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : chestShadowComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// CollectionNode stores a CollectionNodeType in its type field.
    /// </summary>
    public CollectionNodeComponent collectionNode { get { return (CollectionNodeComponent)GetComponent(UiComponentsLookup.CollectionNode); } }
    public bool hasCollectionNode { get { return HasComponent(UiComponentsLookup.CollectionNode); } }

    /// <summary>
    /// Adds a CollectionNode with newType. Throws if one is present.
    /// </summary>
    public void AddCollectionNode(CollectionNodeType newType) {
        var index = UiComponentsLookup.CollectionNode;
        var component = (CollectionNodeComponent)CreateComponent(index, typeof(CollectionNodeComponent));
        component.type = newType;
        AddComponent(index, component);
    }

    /// <summary>
    /// Changes the node type by replacing the component.
    /// </summary>
    public void ReplaceCollectionNode(CollectionNodeType newType) {
        var index = UiComponentsLookup.CollectionNode;
        var component = (CollectionNodeComponent)CreateComponent(index, typeof(CollectionNodeComponent));
        component.type = newType;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes CollectionNode, which must be present.
    /// </summary>
    public void RemoveCollectionNode() {
        RemoveComponent(UiComponentsLookup.CollectionNode);
    }

    /// <summary>
    /// DelayTime holds one float. Listeners for its changes and its removal live in the two
    /// listener lists that follow.
    /// </summary>
    public DelayTimeComponent delayTime { get { return (DelayTimeComponent)GetComponent(UiComponentsLookup.DelayTime); } }
    public bool hasDelayTime { get { return HasComponent(UiComponentsLookup.DelayTime); } }

    /// <summary>
    /// Adds the delay as given. Any float is accepted, and the add event reaches DelayTime
    /// observers.
    /// </summary>
    public void AddDelayTime(System.Single newValue) {
        var index = UiComponentsLookup.DelayTime;
        var component = (DelayTimeComponent)CreateComponent(index, typeof(DelayTimeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each call attaches a new instance and fires a replace event, whether or not the value
    /// changed.
    /// </summary>
    public void ReplaceDelayTime(System.Single newValue) {
        var index = UiComponentsLookup.DelayTime;
        var component = (DelayTimeComponent)CreateComponent(index, typeof(DelayTimeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removing DelayTime raises a remove event. Throws if the component is absent.
    /// </summary>
    public void RemoveDelayTime() {
        RemoveComponent(UiComponentsLookup.DelayTime);
    }

    /// <summary>
    /// IDelayTimeListener list. It is a separate component from DelayTime and from the
    /// removed-listener list below.
    /// </summary>
    public DelayTimeListenerComponent delayTimeListener { get { return (DelayTimeListenerComponent)GetComponent(UiComponentsLookup.DelayTimeListener); } }
    public bool hasDelayTimeListener { get { return HasComponent(UiComponentsLookup.DelayTimeListener); } }

    /// <summary>
    /// Attaches the caller's list by reference. Throws if already present.
    /// </summary>
    public void AddDelayTimeListener(List<IDelayTimeListener> newValue) {
        var index = UiComponentsLookup.DelayTimeListener;
        var component = (DelayTimeListenerComponent)CreateComponent(index, typeof(DelayTimeListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue. The single-listener helpers publish through it.
    /// </summary>
    public void ReplaceDelayTimeListener(List<IDelayTimeListener> newValue) {
        var index = UiComponentsLookup.DelayTimeListener;
        var component = (DelayTimeListenerComponent)CreateComponent(index, typeof(DelayTimeListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes all delay-time listeners by detaching the list.
    /// </summary>
    public void RemoveDelayTimeListener() {
        RemoveComponent(UiComponentsLookup.DelayTimeListener);
    }

    /// <summary>
    /// Appends value to the existing or new list and republishes; duplicates stay.
    /// </summary>
    public void AddDelayTimeListener(IDelayTimeListener value) {
        var list = hasDelayTimeListener
            ? delayTimeListener.value
            : new List<IDelayTimeListener>();
        list.Add(value);
        ReplaceDelayTimeListener(list);
    }

    /// <summary>
    /// Precondition: hasDelayTimeListener. The first matching entry is removed.
    /// </summary>
    public void RemoveDelayTimeListener(IDelayTimeListener value, bool removeComponentWhenEmpty = true) {
        var list = delayTimeListener.value;
        list.Remove(value);
        // The component is removed when no listeners remain under the default flag; otherwise the
        // list is republished.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveDelayTimeListener();
        } else  {
            ReplaceDelayTimeListener(list);
        }
    }

    /// <summary>
    /// IDelayTimeRemovedListener list. Registration here is independent of the IDelayTimeListener
    /// list.
    /// </summary>
    public DelayTimeRemovedListenerComponent delayTimeRemovedListener { get { return (DelayTimeRemovedListenerComponent)GetComponent(UiComponentsLookup.DelayTimeRemovedListener); } }
    public bool hasDelayTimeRemovedListener { get { return HasComponent(UiComponentsLookup.DelayTimeRemovedListener); } }

    /// <summary>
    /// Stores newValue without copying. A duplicate add throws.
    /// </summary>
    public void AddDelayTimeRemovedListener(List<IDelayTimeRemovedListener> newValue) {
        var index = UiComponentsLookup.DelayTimeRemovedListener;
        var component = (DelayTimeRemovedListenerComponent)CreateComponent(index, typeof(DelayTimeRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches a new component around newValue, adding or replacing.
    /// </summary>
    public void ReplaceDelayTimeRemovedListener(List<IDelayTimeRemovedListener> newValue) {
        var index = UiComponentsLookup.DelayTimeRemovedListener;
        var component = (DelayTimeRemovedListenerComponent)CreateComponent(index, typeof(DelayTimeRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Detaches the removed-listener list entirely.
    /// </summary>
    public void RemoveDelayTimeRemovedListener() {
        RemoveComponent(UiComponentsLookup.DelayTimeRemovedListener);
    }

    /// <summary>
    /// Example: an entity with no list gets [r] and the component after one call; a second call
    /// with s gives [r, s].
    /// </summary>
    public void AddDelayTimeRemovedListener(IDelayTimeRemovedListener value) {
        var list = hasDelayTimeRemovedListener
            ? delayTimeRemovedListener.value
            : new List<IDelayTimeRemovedListener>();
        list.Add(value);
        ReplaceDelayTimeRemovedListener(list);
    }

    /// <summary>
    /// Reads through the throwing getter, so the component must be present.
    /// </summary>
    public void RemoveDelayTimeRemovedListener(IDelayTimeRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = delayTimeRemovedListener.value;
        list.Remove(value);
        // Removing r and s in turn empties the list, and with the default flag the component goes
        // with it.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveDelayTimeRemovedListener();
        } else  {
            ReplaceDelayTimeRemovedListener(list);
        }
    }

    /// <summary>
    /// Shared fallback instance for the Destroyed flag.
    /// </summary>
    static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();

    /// <summary>
    /// Presence flag: true adds Destroyed and false removes it. Setting it only changes components
    /// and does not itself call Entity.Destroy.
    /// </summary>
    public bool isDestroyed {
        get { return HasComponent(UiComponentsLookup.Destroyed); }
        set {
            if (value != isDestroyed) {
                var index = UiComponentsLookup.Destroyed;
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
    /// Fallback instance for DestroyOnTimeRemainingRemove, used when the pool is empty.
    /// </summary>
    static readonly DestroyOnTimeRemainingRemoveComponent destroyOnTimeRemainingRemoveComponent = new DestroyOnTimeRemainingRemoveComponent();

    /// <summary>
    /// True attaches DestroyOnTimeRemainingRemove and false detaches it. Nothing here links it to
    /// TimeRemaining or Destroyed.
    /// </summary>
    public bool isDestroyOnTimeRemainingRemove {
        get { return HasComponent(UiComponentsLookup.DestroyOnTimeRemainingRemove); }
        set {
            if (value != isDestroyOnTimeRemainingRemove) {
                var index = UiComponentsLookup.DestroyOnTimeRemainingRemove;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyOnTimeRemainingRemoveComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback instance for the EmptyCardsScroll flag.
    /// </summary>
    static readonly EmptyCardsScrollComponent emptyCardsScrollComponent = new EmptyCardsScrollComponent();

    /// <summary>
    /// Adds or removes EmptyCardsScroll. Writes matching the current state are ignored.
    /// </summary>
    public bool isEmptyCardsScroll {
        get { return HasComponent(UiComponentsLookup.EmptyCardsScroll); }
        set {
            if (value != isEmptyCardsScroll) {
                var index = UiComponentsLookup.EmptyCardsScroll;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : emptyCardsScrollComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// IEmptyCardsScrollListener list, separate from the flag's removed-listener list below.
    /// </summary>
    public EmptyCardsScrollListenerComponent emptyCardsScrollListener { get { return (EmptyCardsScrollListenerComponent)GetComponent(UiComponentsLookup.EmptyCardsScrollListener); } }
    public bool hasEmptyCardsScrollListener { get { return HasComponent(UiComponentsLookup.EmptyCardsScrollListener); } }

    /// <summary>
    /// Attaches the list as given. Throws if one is already attached.
    /// </summary>
    public void AddEmptyCardsScrollListener(List<IEmptyCardsScrollListener> newValue) {
        var index = UiComponentsLookup.EmptyCardsScrollListener;
        var component = (EmptyCardsScrollListenerComponent)CreateComponent(index, typeof(EmptyCardsScrollListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces or adds the listener component around newValue.
    /// </summary>
    public void ReplaceEmptyCardsScrollListener(List<IEmptyCardsScrollListener> newValue) {
        var index = UiComponentsLookup.EmptyCardsScrollListener;
        var component = (EmptyCardsScrollListenerComponent)CreateComponent(index, typeof(EmptyCardsScrollListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the component and every registered listener.
    /// </summary>
    public void RemoveEmptyCardsScrollListener() {
        RemoveComponent(UiComponentsLookup.EmptyCardsScrollListener);
    }

    /// <summary>
    /// Reuses or creates the list, appends value, then republishes through replace.
    /// </summary>
    public void AddEmptyCardsScrollListener(IEmptyCardsScrollListener value) {
        var list = hasEmptyCardsScrollListener
            ? emptyCardsScrollListener.value
            : new List<IEmptyCardsScrollListener>();
        list.Add(value);
        ReplaceEmptyCardsScrollListener(list);
    }

    /// <summary>
    /// Requires the component; an unregistered value leaves the list as it was.
    /// </summary>
    public void RemoveEmptyCardsScrollListener(IEmptyCardsScrollListener value, bool removeComponentWhenEmpty = true) {
        var list = emptyCardsScrollListener.value;
        list.Remove(value);
        // Only an emptied list under the default flag is detached; otherwise the list is
        // republished.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveEmptyCardsScrollListener();
        } else  {
            ReplaceEmptyCardsScrollListener(list);
        }
    }

    /// <summary>
    /// IEmptyCardsScrollRemovedListener list for this entity.
    /// </summary>
    public EmptyCardsScrollRemovedListenerComponent emptyCardsScrollRemovedListener { get { return (EmptyCardsScrollRemovedListenerComponent)GetComponent(UiComponentsLookup.EmptyCardsScrollRemovedListener); } }
    public bool hasEmptyCardsScrollRemovedListener { get { return HasComponent(UiComponentsLookup.EmptyCardsScrollRemovedListener); } }

    /// <summary>
    /// Stores newValue by reference. A second add throws.
    /// </summary>
    public void AddEmptyCardsScrollRemovedListener(List<IEmptyCardsScrollRemovedListener> newValue) {
        var index = UiComponentsLookup.EmptyCardsScrollRemovedListener;
        var component = (EmptyCardsScrollRemovedListenerComponent)CreateComponent(index, typeof(EmptyCardsScrollRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceEmptyCardsScrollRemovedListener(List<IEmptyCardsScrollRemovedListener> newValue) {
        var index = UiComponentsLookup.EmptyCardsScrollRemovedListener;
        var component = (EmptyCardsScrollRemovedListenerComponent)CreateComponent(index, typeof(EmptyCardsScrollRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Detaches the whole removed-listener list.
    /// </summary>
    public void RemoveEmptyCardsScrollRemovedListener() {
        RemoveComponent(UiComponentsLookup.EmptyCardsScrollRemovedListener);
    }

    /// <summary>
    /// Appends one listener; registering it twice stores it twice.
    /// </summary>
    public void AddEmptyCardsScrollRemovedListener(IEmptyCardsScrollRemovedListener value) {
        var list = hasEmptyCardsScrollRemovedListener
            ? emptyCardsScrollRemovedListener.value
            : new List<IEmptyCardsScrollRemovedListener>();
        list.Add(value);
        ReplaceEmptyCardsScrollRemovedListener(list);
    }

    /// <summary>
    /// Throws via the getter if no list exists; otherwise drops the first match.
    /// </summary>
    public void RemoveEmptyCardsScrollRemovedListener(IEmptyCardsScrollRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = emptyCardsScrollRemovedListener.value;
        list.Remove(value);
        // An empty list with removeComponentWhenEmpty true is removed; otherwise it is
        // republished.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveEmptyCardsScrollRemovedListener();
        } else  {
            ReplaceEmptyCardsScrollRemovedListener(list);
        }
    }

    /// <summary>
    /// GameMode component with a single value of type GameMode.
    /// </summary>
    public GameModeComponent gameMode { get { return (GameModeComponent)GetComponent(UiComponentsLookup.GameMode); } }
    public bool hasGameMode { get { return HasComponent(UiComponentsLookup.GameMode); } }

    /// <summary>
    /// Adds the component with newValue. Throws if present.
    /// </summary>
    public void AddGameMode(GameMode newValue) {
        var index = UiComponentsLookup.GameMode;
        var component = (GameModeComponent)CreateComponent(index, typeof(GameModeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the game mode value, adding the component if needed.
    /// </summary>
    public void ReplaceGameMode(GameMode newValue) {
        var index = UiComponentsLookup.GameMode;
        var component = (GameModeComponent)CreateComponent(index, typeof(GameModeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes GameMode, which must be present.
    /// </summary>
    public void RemoveGameMode() {
        RemoveComponent(UiComponentsLookup.GameMode);
    }

    /// <summary>
    /// Shared fallback instance for the GetRewardCard flag.
    /// </summary>
    static readonly GetRewardCardComponent getRewardCardComponent = new GetRewardCardComponent();

    /// <summary>
    /// True attaches GetRewardCard and false detaches it; redundant writes are skipped.
    /// </summary>
    public bool isGetRewardCard {
        get { return HasComponent(UiComponentsLookup.GetRewardCard); }
        set {
            if (value != isGetRewardCard) {
                var index = UiComponentsLookup.GetRewardCard;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : getRewardCardComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Handler stores a CarEntity reference in value. It is not the same as CardHandler,
    /// ShellHandler or UiHandler.
    /// </summary>
    public HandlerComponent handler { get { return (HandlerComponent)GetComponent(UiComponentsLookup.Handler); } }
    public bool hasHandler { get { return HasComponent(UiComponentsLookup.Handler); } }

    /// <summary>
    /// Stores the CarEntity reference as given, with no null check. Throws if already attached.
    /// </summary>
    public void AddHandler(CarEntity newValue) {
        var index = UiComponentsLookup.Handler;
        var component = (HandlerComponent)CreateComponent(index, typeof(HandlerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Retargets the handler to another CarEntity through replace.
    /// </summary>
    public void ReplaceHandler(CarEntity newValue) {
        var index = UiComponentsLookup.Handler;
        var component = (HandlerComponent)CreateComponent(index, typeof(HandlerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes Handler without affecting the referenced CarEntity.
    /// </summary>
    public void RemoveHandler() {
        RemoveComponent(UiComponentsLookup.Handler);
    }

    /// <summary>
    /// Shared fallback instance for the Hit flag.
    /// </summary>
    static readonly HitComponent hitComponent = new HitComponent();

    /// <summary>
    /// Adds or removes Hit based on the bool written; a write of the current state does nothing.
    /// </summary>
    public bool isHit {
        get { return HasComponent(UiComponentsLookup.Hit); }
        set {
            if (value != isHit) {
                var index = UiComponentsLookup.Hit;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : hitComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// IntegerDynamicTarget holds an IIntegerDynamic reference in value.
    /// </summary>
    public IntegerDynamicTargetComponent integerDynamicTarget { get { return (IntegerDynamicTargetComponent)GetComponent(UiComponentsLookup.IntegerDynamicTarget); } }
    public bool hasIntegerDynamicTarget { get { return HasComponent(UiComponentsLookup.IntegerDynamicTarget); } }

    /// <summary>
    /// Attaches the reference as given. A second Add throws.
    /// </summary>
    public void AddIntegerDynamicTarget(IIntegerDynamic newValue) {
        var index = UiComponentsLookup.IntegerDynamicTarget;
        var component = (IntegerDynamicTargetComponent)CreateComponent(index, typeof(IntegerDynamicTargetComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the target reference, adding the component if absent.
    /// </summary>
    public void ReplaceIntegerDynamicTarget(IIntegerDynamic newValue) {
        var index = UiComponentsLookup.IntegerDynamicTarget;
        var component = (IntegerDynamicTargetComponent)CreateComponent(index, typeof(IntegerDynamicTargetComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes IntegerDynamicTarget, which must be present.
    /// </summary>
    public void RemoveIntegerDynamicTarget() {
        RemoveComponent(UiComponentsLookup.IntegerDynamicTarget);
    }

    /// <summary>
    /// Level holds a single int.
    /// </summary>
    public LevelComponent level { get { return (LevelComponent)GetComponent(UiComponentsLookup.Level); } }
    public bool hasLevel { get { return HasComponent(UiComponentsLookup.Level); } }

    /// <summary>
    /// Adds the level with no range check, so zero and negatives are accepted. Throws if present.
    /// </summary>
    public void AddLevel(System.Int32 newValue) {
        var index = UiComponentsLookup.Level;
        var component = (LevelComponent)CreateComponent(index, typeof(LevelComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the level. A replace event fires even if the number is unchanged.
    /// </summary>
    public void ReplaceLevel(System.Int32 newValue) {
        var index = UiComponentsLookup.Level;
        var component = (LevelComponent)CreateComponent(index, typeof(LevelComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes Level. It must be present.
    /// </summary>
    public void RemoveLevel() {
        RemoveComponent(UiComponentsLookup.Level);
    }

    /// <summary>
    /// Shared fallback instance for the Loading flag.
    /// </summary>
    static readonly LoadingComponent loadingComponent = new LoadingComponent();

    /// <summary>
    /// True attaches Loading and false detaches it; equal writes are ignored.
    /// </summary>
    public bool isLoading {
        get { return HasComponent(UiComponentsLookup.Loading); }
        set {
            if (value != isLoading) {
                var index = UiComponentsLookup.Loading;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : loadingComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// MiniBankDifference holds a signed int, so both positive and negative differences fit.
    /// </summary>
    public MiniBankDifferenceComponent miniBankDifference { get { return (MiniBankDifferenceComponent)GetComponent(UiComponentsLookup.MiniBankDifference); } }
    public bool hasMiniBankDifference { get { return HasComponent(UiComponentsLookup.MiniBankDifference); } }

    /// <summary>
    /// Adds the difference as given. Throws if already attached.
    /// </summary>
    public void AddMiniBankDifference(System.Int32 newValue) {
        var index = UiComponentsLookup.MiniBankDifference;
        var component = (MiniBankDifferenceComponent)CreateComponent(index, typeof(MiniBankDifferenceComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the difference value, adding the component if missing.
    /// </summary>
    public void ReplaceMiniBankDifference(System.Int32 newValue) {
        var index = UiComponentsLookup.MiniBankDifference;
        var component = (MiniBankDifferenceComponent)CreateComponent(index, typeof(MiniBankDifferenceComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes MiniBankDifference, which must be present.
    /// </summary>
    public void RemoveMiniBankDifference() {
        RemoveComponent(UiComponentsLookup.MiniBankDifference);
    }

    /// <summary>
    /// Parent carries a Unity Transform in value together with a worldPositionStays bool.
    /// </summary>
    public ParentComponent parent { get { return (ParentComponent)GetComponent(UiComponentsLookup.Parent); } }
    public bool hasParent { get { return HasComponent(UiComponentsLookup.Parent); } }

    /// <summary>
    /// Both fields are written before AddComponent, so add observers see the transform and the flag
    /// together. A null Transform is accepted. Throws if already present.
    /// </summary>
    public void AddParent(UnityEngine.Transform newValue, System.Boolean newWorldPositionStays) {
        var index = UiComponentsLookup.Parent;
        var component = (ParentComponent)CreateComponent(index, typeof(ParentComponent));
        component.value = newValue;
        component.worldPositionStays = newWorldPositionStays;
        AddComponent(index, component);
    }

    /// <summary>
    /// Changes both fields at once through one replace, so no observer sees a half-updated pair.
    /// </summary>
    public void ReplaceParent(UnityEngine.Transform newValue, System.Boolean newWorldPositionStays) {
        var index = UiComponentsLookup.Parent;
        var component = (ParentComponent)CreateComponent(index, typeof(ParentComponent));
        component.value = newValue;
        component.worldPositionStays = newWorldPositionStays;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes Parent. The component must be present.
    /// </summary>
    public void RemoveParent() {
        RemoveComponent(UiComponentsLookup.Parent);
    }

    /// <summary>
    /// PointTarget holds a Vector3. It is separate from the Position component.
    /// </summary>
    public PointTargetComponent pointTarget { get { return (PointTargetComponent)GetComponent(UiComponentsLookup.PointTarget); } }
    public bool hasPointTarget { get { return HasComponent(UiComponentsLookup.PointTarget); } }

    /// <summary>
    /// The Vector3 is a struct, so the component keeps its own copy; later changes to the caller's
    /// variable have no effect. Throws if already present.
    /// </summary>
    public void AddPointTarget(UnityEngine.Vector3 newValue) {
        var index = UiComponentsLookup.PointTarget;
        var component = (PointTargetComponent)CreateComponent(index, typeof(PointTargetComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the point target with a new copied Vector3.
    /// </summary>
    public void ReplacePointTarget(UnityEngine.Vector3 newValue) {
        var index = UiComponentsLookup.PointTarget;
        var component = (PointTargetComponent)CreateComponent(index, typeof(PointTargetComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes PointTarget, which must be present.
    /// </summary>
    public void RemovePointTarget() {
        RemoveComponent(UiComponentsLookup.PointTarget);
    }

    /// <summary>
    /// Shared fallback instance for the PoolView flag.
    /// </summary>
    static readonly PoolViewComponent poolViewComponent = new PoolViewComponent();

    /// <summary>
    /// True attaches PoolView and false detaches it; redundant writes are dropped.
    /// </summary>
    public bool isPoolView {
        get { return HasComponent(UiComponentsLookup.PoolView); }
        set {
            if (value != isPoolView) {
                var index = UiComponentsLookup.PoolView;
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
    /// Popup component whose type field is a PopupType.
    /// </summary>
    public PopupComponent popup { get { return (PopupComponent)GetComponent(UiComponentsLookup.Popup); } }
    public bool hasPopup { get { return HasComponent(UiComponentsLookup.Popup); } }

    /// <summary>
    /// Attaches a Popup with newType. Throws if one is present.
    /// </summary>
    public void AddPopup(PopupType newType) {
        var index = UiComponentsLookup.Popup;
        var component = (PopupComponent)CreateComponent(index, typeof(PopupComponent));
        component.type = newType;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the popup type, adding the component if absent.
    /// </summary>
    public void ReplacePopup(PopupType newType) {
        var index = UiComponentsLookup.Popup;
        var component = (PopupComponent)CreateComponent(index, typeof(PopupComponent));
        component.type = newType;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes Popup. It must be present.
    /// </summary>
    public void RemovePopup() {
        RemoveComponent(UiComponentsLookup.Popup);
    }

    /// <summary>
    /// Position holds a Vector3 value, distinct from PointTarget.
    /// </summary>
    public PositionComponent position { get { return (PositionComponent)GetComponent(UiComponentsLookup.Position); } }
    public bool hasPosition { get { return HasComponent(UiComponentsLookup.Position); } }

    /// <summary>
    /// Copies newValue into the component and adds it. A second Add throws.
    /// </summary>
    public void AddPosition(UnityEngine.Vector3 newValue) {
        var index = UiComponentsLookup.Position;
        var component = (PositionComponent)CreateComponent(index, typeof(PositionComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Moves the entity's stored position by replacing the component. A replace event fires on each
    /// call, even for an equal vector.
    /// </summary>
    public void ReplacePosition(UnityEngine.Vector3 newValue) {
        var index = UiComponentsLookup.Position;
        var component = (PositionComponent)CreateComponent(index, typeof(PositionComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes Position, which must be present.
    /// </summary>
    public void RemovePosition() {
        RemoveComponent(UiComponentsLookup.Position);
    }

    /// <summary>
    /// Quantity pairs a value with a maxValue, both ints.
    /// </summary>
    public QuantityComponent quantity { get { return (QuantityComponent)GetComponent(UiComponentsLookup.Quantity); } }
    public bool hasQuantity { get { return HasComponent(UiComponentsLookup.Quantity); } }

    /// <summary>
    /// Sets both fields before adding. Nothing checks that value stays at or below maxValue, so for
    /// example (7, 5) is stored as given.
    /// </summary>
    public void AddQuantity(System.Int32 newValue, System.Int32 newMaxValue) {
        var index = UiComponentsLookup.Quantity;
        var component = (QuantityComponent)CreateComponent(index, typeof(QuantityComponent));
        component.value = newValue;
        component.maxValue = newMaxValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Both numbers are replaced together, so the pair can only be updated as a unit.
    /// </summary>
    public void ReplaceQuantity(System.Int32 newValue, System.Int32 newMaxValue) {
        var index = UiComponentsLookup.Quantity;
        var component = (QuantityComponent)CreateComponent(index, typeof(QuantityComponent));
        component.value = newValue;
        component.maxValue = newMaxValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes Quantity, which must be present.
    /// </summary>
    public void RemoveQuantity() {
        RemoveComponent(UiComponentsLookup.Quantity);
    }

    /// <summary>
    /// Rewards holds a List of BaseRewardCardResult.
    /// </summary>
    public RewardsComponent rewards { get { return (RewardsComponent)GetComponent(UiComponentsLookup.Rewards); } }
    public bool hasRewards { get { return HasComponent(UiComponentsLookup.Rewards); } }

    /// <summary>
    /// Stores the list by reference. Items the caller adds to it later appear through rewards.value
    /// without any event.
    /// </summary>
    public void AddRewards(List<BaseRewardCardResult> newValue) {
        var index = UiComponentsLookup.Rewards;
        var component = (RewardsComponent)CreateComponent(index, typeof(RewardsComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches a new component around newValue. Pass the same List to announce in-place edits.
    /// </summary>
    public void ReplaceRewards(List<BaseRewardCardResult> newValue) {
        var index = UiComponentsLookup.Rewards;
        var component = (RewardsComponent)CreateComponent(index, typeof(RewardsComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes Rewards; the List itself is left as it was.
    /// </summary>
    public void RemoveRewards() {
        RemoveComponent(UiComponentsLookup.Rewards);
    }

    /// <summary>
    /// RewardsFromChest stores a ChestType in chestType.
    /// </summary>
    public RewardsFromChestComponent rewardsFromChest { get { return (RewardsFromChestComponent)GetComponent(UiComponentsLookup.RewardsFromChest); } }
    public bool hasRewardsFromChest { get { return HasComponent(UiComponentsLookup.RewardsFromChest); } }

    /// <summary>
    /// Adds the chest type. Throws if the component is already attached.
    /// </summary>
    public void AddRewardsFromChest(ChestType newChestType) {
        var index = UiComponentsLookup.RewardsFromChest;
        var component = (RewardsFromChestComponent)CreateComponent(index, typeof(RewardsFromChestComponent));
        component.chestType = newChestType;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the chest type, adding the component if absent.
    /// </summary>
    public void ReplaceRewardsFromChest(ChestType newChestType) {
        var index = UiComponentsLookup.RewardsFromChest;
        var component = (RewardsFromChestComponent)CreateComponent(index, typeof(RewardsFromChestComponent));
        component.chestType = newChestType;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes RewardsFromChest, which must be present.
    /// </summary>
    public void RemoveRewardsFromChest() {
        RemoveComponent(UiComponentsLookup.RewardsFromChest);
    }

    /// <summary>
    /// RewardsQuantity holds a single int.
    /// </summary>
    public RewardsQuantityComponent rewardsQuantity { get { return (RewardsQuantityComponent)GetComponent(UiComponentsLookup.RewardsQuantity); } }
    public bool hasRewardsQuantity { get { return HasComponent(UiComponentsLookup.RewardsQuantity); } }

    /// <summary>
    /// Adds the quantity as given, with no range check. Throws if present.
    /// </summary>
    public void AddRewardsQuantity(System.Int32 newValue) {
        var index = UiComponentsLookup.RewardsQuantity;
        var component = (RewardsQuantityComponent)CreateComponent(index, typeof(RewardsQuantityComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the quantity. A replace event fires on every call.
    /// </summary>
    public void ReplaceRewardsQuantity(System.Int32 newValue) {
        var index = UiComponentsLookup.RewardsQuantity;
        var component = (RewardsQuantityComponent)CreateComponent(index, typeof(RewardsQuantityComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes RewardsQuantity, which must be present.
    /// </summary>
    public void RemoveRewardsQuantity() {
        RemoveComponent(UiComponentsLookup.RewardsQuantity);
    }

    /// <summary>
    /// Shared fallback instance for the RewardsShowAllCards flag.
    /// </summary>
    static readonly RewardsShowAllCardsComponent rewardsShowAllCardsComponent = new RewardsShowAllCardsComponent();

    /// <summary>
    /// True attaches RewardsShowAllCards and false detaches it; equal writes do nothing.
    /// </summary>
    public bool isRewardsShowAllCards {
        get { return HasComponent(UiComponentsLookup.RewardsShowAllCards); }
        set {
            if (value != isRewardsShowAllCards) {
                var index = UiComponentsLookup.RewardsShowAllCards;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : rewardsShowAllCardsComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Screen component with a ScreenType in type.
    /// </summary>
    public ScreenComponent screen { get { return (ScreenComponent)GetComponent(UiComponentsLookup.Screen); } }
    public bool hasScreen { get { return HasComponent(UiComponentsLookup.Screen); } }

    /// <summary>
    /// Attaches a Screen with newType. A second Add throws.
    /// </summary>
    public void AddScreen(ScreenType newType) {
        var index = UiComponentsLookup.Screen;
        var component = (ScreenComponent)CreateComponent(index, typeof(ScreenComponent));
        component.type = newType;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the screen type, adding the component if absent.
    /// </summary>
    public void ReplaceScreen(ScreenType newType) {
        var index = UiComponentsLookup.Screen;
        var component = (ScreenComponent)CreateComponent(index, typeof(ScreenComponent));
        component.type = newType;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes Screen, which must be present.
    /// </summary>
    public void RemoveScreen() {
        RemoveComponent(UiComponentsLookup.Screen);
    }

    /// <summary>
    /// Shared fallback instance for the Selected flag.
    /// </summary>
    static readonly SelectedComponent selectedComponent = new SelectedComponent();

    /// <summary>
    /// True adds Selected and false removes it. The change is visible to add and remove observers
    /// only when the state actually flips.
    /// </summary>
    public bool isSelected {
        get { return HasComponent(UiComponentsLookup.Selected); }
        set {
            if (value != isSelected) {
                var index = UiComponentsLookup.Selected;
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
    /// ShellHandler stores a ShellEntity reference in handler.
    /// </summary>
    public ShellHandlerComponent shellHandler { get { return (ShellHandlerComponent)GetComponent(UiComponentsLookup.ShellHandler); } }
    public bool hasShellHandler { get { return HasComponent(UiComponentsLookup.ShellHandler); } }

    /// <summary>
    /// Attaches the ShellEntity reference, null accepted. Throws if already attached.
    /// </summary>
    public void AddShellHandler(ShellEntity newHandler) {
        var index = UiComponentsLookup.ShellHandler;
        var component = (ShellHandlerComponent)CreateComponent(index, typeof(ShellHandlerComponent));
        component.handler = newHandler;
        AddComponent(index, component);
    }

    /// <summary>
    /// Retargets to another ShellEntity via replace.
    /// </summary>
    public void ReplaceShellHandler(ShellEntity newHandler) {
        var index = UiComponentsLookup.ShellHandler;
        var component = (ShellHandlerComponent)CreateComponent(index, typeof(ShellHandlerComponent));
        component.handler = newHandler;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes ShellHandler; the ShellEntity is not touched.
    /// </summary>
    public void RemoveShellHandler() {
        RemoveComponent(UiComponentsLookup.ShellHandler);
    }

    /// <summary>
    /// ShopButton holds a ShopButtonData value.
    /// </summary>
    public ShopButtonComponent shopButton { get { return (ShopButtonComponent)GetComponent(UiComponentsLookup.ShopButton); } }
    public bool hasShopButton { get { return HasComponent(UiComponentsLookup.ShopButton); } }

    /// <summary>
    /// Attaches newValue as given. Throws if one is present.
    /// </summary>
    public void AddShopButton(ShopButtonData newValue) {
        var index = UiComponentsLookup.ShopButton;
        var component = (ShopButtonComponent)CreateComponent(index, typeof(ShopButtonComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the shop-button data, adding the component if absent.
    /// </summary>
    public void ReplaceShopButton(ShopButtonData newValue) {
        var index = UiComponentsLookup.ShopButton;
        var component = (ShopButtonComponent)CreateComponent(index, typeof(ShopButtonComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes ShopButton, which must be present.
    /// </summary>
    public void RemoveShopButton() {
        RemoveComponent(UiComponentsLookup.ShopButton);
    }

    /// <summary>
    /// ShopScreenType stores a ShopType. It is a separate component from ShopType below, so setting
    /// one never changes the other.
    /// </summary>
    public ShopScreenTypeComponent shopScreenType { get { return (ShopScreenTypeComponent)GetComponent(UiComponentsLookup.ShopScreenType); } }
    public bool hasShopScreenType { get { return HasComponent(UiComponentsLookup.ShopScreenType); } }

    /// <summary>
    /// Adds the shop screen type. Throws if already attached.
    /// </summary>
    public void AddShopScreenType(ShopType newValue) {
        var index = UiComponentsLookup.ShopScreenType;
        var component = (ShopScreenTypeComponent)CreateComponent(index, typeof(ShopScreenTypeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the shop screen type, or adds it.
    /// </summary>
    public void ReplaceShopScreenType(ShopType newValue) {
        var index = UiComponentsLookup.ShopScreenType;
        var component = (ShopScreenTypeComponent)CreateComponent(index, typeof(ShopScreenTypeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes ShopScreenType, which must be present.
    /// </summary>
    public void RemoveShopScreenType() {
        RemoveComponent(UiComponentsLookup.ShopScreenType);
    }

    /// <summary>
    /// ShopType also stores a ShopType value, kept independently of ShopScreenType.
    /// </summary>
    public ShopTypeComponent shopType { get { return (ShopTypeComponent)GetComponent(UiComponentsLookup.ShopType); } }
    public bool hasShopType { get { return HasComponent(UiComponentsLookup.ShopType); } }

    /// <summary>
    /// Adds the ShopType component with newValue. A second Add throws.
    /// </summary>
    public void AddShopType(ShopType newValue) {
        var index = UiComponentsLookup.ShopType;
        var component = (ShopTypeComponent)CreateComponent(index, typeof(ShopTypeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the stored ShopType, adding the component if missing.
    /// </summary>
    public void ReplaceShopType(ShopType newValue) {
        var index = UiComponentsLookup.ShopType;
        var component = (ShopTypeComponent)CreateComponent(index, typeof(ShopTypeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes ShopType. It must be present.
    /// </summary>
    public void RemoveShopType() {
        RemoveComponent(UiComponentsLookup.ShopType);
    }

    /// <summary>
    /// SiblingIndex holds a single int.
    /// </summary>
    public SiblingIndexComponent siblingIndex { get { return (SiblingIndexComponent)GetComponent(UiComponentsLookup.SiblingIndex); } }
    public bool hasSiblingIndex { get { return HasComponent(UiComponentsLookup.SiblingIndex); } }

    /// <summary>
    /// Stores newValue with no range check, so negatives are accepted. Throws if present.
    /// </summary>
    public void AddSiblingIndex(System.Int32 newValue) {
        var index = UiComponentsLookup.SiblingIndex;
        var component = (SiblingIndexComponent)CreateComponent(index, typeof(SiblingIndexComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the sibling index; a replace event fires even for an unchanged number.
    /// </summary>
    public void ReplaceSiblingIndex(System.Int32 newValue) {
        var index = UiComponentsLookup.SiblingIndex;
        var component = (SiblingIndexComponent)CreateComponent(index, typeof(SiblingIndexComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes SiblingIndex, which must be present.
    /// </summary>
    public void RemoveSiblingIndex() {
        RemoveComponent(UiComponentsLookup.SiblingIndex);
    }

    public SwitchComponent @switch { get { return (SwitchComponent)GetComponent(UiComponentsLookup.Switch); } }
    public bool hasSwitch { get { return HasComponent(UiComponentsLookup.Switch); } }

    /// <summary>
    /// Attaches a Switch carrying newGameState. Throws if one is already present.
    /// </summary>
    public void AddSwitch(GameState newGameState) {
        var index = UiComponentsLookup.Switch;
        var component = (SwitchComponent)CreateComponent(index, typeof(SwitchComponent));
        component.gameState = newGameState;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the target game state, adding the component if absent.
    /// </summary>
    public void ReplaceSwitch(GameState newGameState) {
        var index = UiComponentsLookup.Switch;
        var component = (SwitchComponent)CreateComponent(index, typeof(SwitchComponent));
        component.gameState = newGameState;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes Switch, which must be present.
    /// </summary>
    public void RemoveSwitch() {
        RemoveComponent(UiComponentsLookup.Switch);
    }

    /// <summary>
    /// ISwitchListener list, separate from the Switch component itself.
    /// </summary>
    public SwitchListenerComponent switchListener { get { return (SwitchListenerComponent)GetComponent(UiComponentsLookup.SwitchListener); } }
    public bool hasSwitchListener { get { return HasComponent(UiComponentsLookup.SwitchListener); } }

    /// <summary>
    /// Attaches the caller's list by reference. A duplicate add throws.
    /// </summary>
    public void AddSwitchListener(List<ISwitchListener> newValue) {
        var index = UiComponentsLookup.SwitchListener;
        var component = (SwitchListenerComponent)CreateComponent(index, typeof(SwitchListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue; the helpers below publish their edits through it.
    /// </summary>
    public void ReplaceSwitchListener(List<ISwitchListener> newValue) {
        var index = UiComponentsLookup.SwitchListener;
        var component = (SwitchListenerComponent)CreateComponent(index, typeof(SwitchListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes every switch listener at once.
    /// </summary>
    public void RemoveSwitchListener() {
        RemoveComponent(UiComponentsLookup.SwitchListener);
    }

    /// <summary>
    /// Example: with [s] attached, adding t gives [s, t] in the same List and one replace event.
    /// </summary>
    public void AddSwitchListener(ISwitchListener value) {
        var list = hasSwitchListener
            ? switchListener.value
            : new List<ISwitchListener>();
        list.Add(value);
        ReplaceSwitchListener(list);
    }

    /// <summary>
    /// Requires hasSwitchListener; only the first matching entry is removed.
    /// </summary>
    public void RemoveSwitchListener(ISwitchListener value, bool removeComponentWhenEmpty = true) {
        var list = switchListener.value;
        list.Remove(value);
        // Continuing the example, removing s and then t empties the list, and the default flag
        // then detaches the component.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveSwitchListener();
        } else  {
            ReplaceSwitchListener(list);
        }
    }

    /// <summary>
    /// TargetOpenedScreen holds a GameState, independent of the one stored in Switch.
    /// </summary>
    public TargetOpenedScreenComponent targetOpenedScreen { get { return (TargetOpenedScreenComponent)GetComponent(UiComponentsLookup.TargetOpenedScreen); } }
    public bool hasTargetOpenedScreen { get { return HasComponent(UiComponentsLookup.TargetOpenedScreen); } }

    /// <summary>
    /// Adds the target state. Throws if already attached.
    /// </summary>
    public void AddTargetOpenedScreen(GameState newValue) {
        var index = UiComponentsLookup.TargetOpenedScreen;
        var component = (TargetOpenedScreenComponent)CreateComponent(index, typeof(TargetOpenedScreenComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the target state, adding the component if missing.
    /// </summary>
    public void ReplaceTargetOpenedScreen(GameState newValue) {
        var index = UiComponentsLookup.TargetOpenedScreen;
        var component = (TargetOpenedScreenComponent)CreateComponent(index, typeof(TargetOpenedScreenComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes TargetOpenedScreen, which must be present.
    /// </summary>
    public void RemoveTargetOpenedScreen() {
        RemoveComponent(UiComponentsLookup.TargetOpenedScreen);
    }

    /// <summary>
    /// Text holds one string value.
    /// </summary>
    public TextComponent text { get { return (TextComponent)GetComponent(UiComponentsLookup.Text); } }
    public bool hasText { get { return HasComponent(UiComponentsLookup.Text); } }

    /// <summary>
    /// Stores newValue as given, null included. Throws if a Text component exists.
    /// </summary>
    public void AddText(System.String newValue) {
        var index = UiComponentsLookup.Text;
        var component = (TextComponent)CreateComponent(index, typeof(TextComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the text. Observers get a replace event even when the string is unchanged.
    /// </summary>
    public void ReplaceText(System.String newValue) {
        var index = UiComponentsLookup.Text;
        var component = (TextComponent)CreateComponent(index, typeof(TextComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes Text, which must be present.
    /// </summary>
    public void RemoveText() {
        RemoveComponent(UiComponentsLookup.Text);
    }

    /// <summary>
    /// ITextListener list, separate from the Text component.
    /// </summary>
    public TextListenerComponent textListener { get { return (TextListenerComponent)GetComponent(UiComponentsLookup.TextListener); } }
    public bool hasTextListener { get { return HasComponent(UiComponentsLookup.TextListener); } }

    /// <summary>
    /// Attaches newValue by reference. Throws if already present.
    /// </summary>
    public void AddTextListener(List<ITextListener> newValue) {
        var index = UiComponentsLookup.TextListener;
        var component = (TextListenerComponent)CreateComponent(index, typeof(TextListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceTextListener(List<ITextListener> newValue) {
        var index = UiComponentsLookup.TextListener;
        var component = (TextListenerComponent)CreateComponent(index, typeof(TextListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes all text listeners by detaching the list.
    /// </summary>
    public void RemoveTextListener() {
        RemoveComponent(UiComponentsLookup.TextListener);
    }

    /// <summary>
    /// Appends one listener to the existing or newly created list and republishes; duplicates are
    /// kept.
    /// </summary>
    public void AddTextListener(ITextListener value) {
        var list = hasTextListener
            ? textListener.value
            : new List<ITextListener>();
        list.Add(value);
        ReplaceTextListener(list);
    }

    /// <summary>
    /// The getter throws when no list is attached. A listener that is not in the list is left
    /// alone.
    /// </summary>
    public void RemoveTextListener(ITextListener value, bool removeComponentWhenEmpty = true) {
        var list = textListener.value;
        list.Remove(value);
        // The component is removed only when the list is empty and the default flag is in effect.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveTextListener();
        } else  {
            ReplaceTextListener(list);
        }
    }

    /// <summary>
    /// TimeRemaining holds one float.
    /// </summary>
    public TimeRemainingComponent timeRemaining { get { return (TimeRemainingComponent)GetComponent(UiComponentsLookup.TimeRemaining); } }
    public bool hasTimeRemaining { get { return HasComponent(UiComponentsLookup.TimeRemaining); } }

    /// <summary>
    /// Adds the time as given; any float, negative or NaN included, is stored. Throws if present.
    /// </summary>
    public void AddTimeRemaining(System.Single newValue) {
        var index = UiComponentsLookup.TimeRemaining;
        var component = (TimeRemainingComponent)CreateComponent(index, typeof(TimeRemainingComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the remaining time with a new instance, firing a replace event on every call.
    /// </summary>
    public void ReplaceTimeRemaining(System.Single newValue) {
        var index = UiComponentsLookup.TimeRemaining;
        var component = (TimeRemainingComponent)CreateComponent(index, typeof(TimeRemainingComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes TimeRemaining, which must be present.
    /// </summary>
    public void RemoveTimeRemaining() {
        RemoveComponent(UiComponentsLookup.TimeRemaining);
    }

    /// <summary>
    /// IUiActiveInScrollListener list for this entity.
    /// </summary>
    public UiActiveInScrollListenerComponent uiActiveInScrollListener { get { return (UiActiveInScrollListenerComponent)GetComponent(UiComponentsLookup.UiActiveInScrollListener); } }
    public bool hasUiActiveInScrollListener { get { return HasComponent(UiComponentsLookup.UiActiveInScrollListener); } }

    /// <summary>
    /// Stores the caller's list by reference. A second add throws.
    /// </summary>
    public void AddUiActiveInScrollListener(List<IUiActiveInScrollListener> newValue) {
        var index = UiComponentsLookup.UiActiveInScrollListener;
        var component = (UiActiveInScrollListenerComponent)CreateComponent(index, typeof(UiActiveInScrollListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches a new component around newValue, replacing or adding.
    /// </summary>
    public void ReplaceUiActiveInScrollListener(List<IUiActiveInScrollListener> newValue) {
        var index = UiComponentsLookup.UiActiveInScrollListener;
        var component = (UiActiveInScrollListenerComponent)CreateComponent(index, typeof(UiActiveInScrollListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Detaches every active-in-scroll listener.
    /// </summary>
    public void RemoveUiActiveInScrollListener() {
        RemoveComponent(UiComponentsLookup.UiActiveInScrollListener);
    }

    /// <summary>
    /// Reuses or creates the list, appends value and republishes.
    /// </summary>
    public void AddUiActiveInScrollListener(IUiActiveInScrollListener value) {
        var list = hasUiActiveInScrollListener
            ? uiActiveInScrollListener.value
            : new List<IUiActiveInScrollListener>();
        list.Add(value);
        ReplaceUiActiveInScrollListener(list);
    }

    /// <summary>
    /// Requires the component; removes the first matching entry only.
    /// </summary>
    public void RemoveUiActiveInScrollListener(IUiActiveInScrollListener value, bool removeComponentWhenEmpty = true) {
        var list = uiActiveInScrollListener.value;
        list.Remove(value);
        // Removed when the list is empty under the default flag; otherwise republished.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiActiveInScrollListener();
        } else  {
            ReplaceUiActiveInScrollListener(list);
        }
    }

    /// <summary>
    /// IUiActiveInScrollRemovedListener list, independent of the list above.
    /// </summary>
    public UiActiveInScrollRemovedListenerComponent uiActiveInScrollRemovedListener { get { return (UiActiveInScrollRemovedListenerComponent)GetComponent(UiComponentsLookup.UiActiveInScrollRemovedListener); } }
    public bool hasUiActiveInScrollRemovedListener { get { return HasComponent(UiComponentsLookup.UiActiveInScrollRemovedListener); } }

    /// <summary>
    /// Attaches newValue without copying. Throws if already attached.
    /// </summary>
    public void AddUiActiveInScrollRemovedListener(List<IUiActiveInScrollRemovedListener> newValue) {
        var index = UiComponentsLookup.UiActiveInScrollRemovedListener;
        var component = (UiActiveInScrollRemovedListenerComponent)CreateComponent(index, typeof(UiActiveInScrollRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceUiActiveInScrollRemovedListener(List<IUiActiveInScrollRemovedListener> newValue) {
        var index = UiComponentsLookup.UiActiveInScrollRemovedListener;
        var component = (UiActiveInScrollRemovedListenerComponent)CreateComponent(index, typeof(UiActiveInScrollRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the whole removed-listener list.
    /// </summary>
    public void RemoveUiActiveInScrollRemovedListener() {
        RemoveComponent(UiComponentsLookup.UiActiveInScrollRemovedListener);
    }

    /// <summary>
    /// Appends one listener; registering twice stores two entries.
    /// </summary>
    public void AddUiActiveInScrollRemovedListener(IUiActiveInScrollRemovedListener value) {
        var list = hasUiActiveInScrollRemovedListener
            ? uiActiveInScrollRemovedListener.value
            : new List<IUiActiveInScrollRemovedListener>();
        list.Add(value);
        ReplaceUiActiveInScrollRemovedListener(list);
    }

    /// <summary>
    /// Throws via the getter if the component is missing.
    /// </summary>
    public void RemoveUiActiveInScrollRemovedListener(IUiActiveInScrollRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = uiActiveInScrollRemovedListener.value;
        list.Remove(value);
        // An empty list is detached by default; passing false keeps it attached.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiActiveInScrollRemovedListener();
        } else  {
            ReplaceUiActiveInScrollRemovedListener(list);
        }
    }

    /// <summary>
    /// IUiActiveListener list, kept apart from the isActive flag.
    /// </summary>
    public UiActiveListenerComponent uiActiveListener { get { return (UiActiveListenerComponent)GetComponent(UiComponentsLookup.UiActiveListener); } }
    public bool hasUiActiveListener { get { return HasComponent(UiComponentsLookup.UiActiveListener); } }

    /// <summary>
    /// Stores the caller's list. A second add throws.
    /// </summary>
    public void AddUiActiveListener(List<IUiActiveListener> newValue) {
        var index = UiComponentsLookup.UiActiveListener;
        var component = (UiActiveListenerComponent)CreateComponent(index, typeof(UiActiveListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces or adds the listener component around newValue.
    /// </summary>
    public void ReplaceUiActiveListener(List<IUiActiveListener> newValue) {
        var index = UiComponentsLookup.UiActiveListener;
        var component = (UiActiveListenerComponent)CreateComponent(index, typeof(UiActiveListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes every active listener.
    /// </summary>
    public void RemoveUiActiveListener() {
        RemoveComponent(UiComponentsLookup.UiActiveListener);
    }

    /// <summary>
    /// Example: adding a to no list creates [a] and attaches it via replace.
    /// </summary>
    public void AddUiActiveListener(IUiActiveListener value) {
        var list = hasUiActiveListener
            ? uiActiveListener.value
            : new List<IUiActiveListener>();
        list.Add(value);
        ReplaceUiActiveListener(list);
    }

    /// <summary>
    /// Removing a from [a] needs the component present, which the example guarantees.
    /// </summary>
    public void RemoveUiActiveListener(IUiActiveListener value, bool removeComponentWhenEmpty = true) {
        var list = uiActiveListener.value;
        list.Remove(value);
        // [a] minus a is empty, so with the default flag the component is removed.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiActiveListener();
        } else  {
            ReplaceUiActiveListener(list);
        }
    }

    /// <summary>
    /// IUiActiveRemovedListener list.
    /// </summary>
    public UiActiveRemovedListenerComponent uiActiveRemovedListener { get { return (UiActiveRemovedListenerComponent)GetComponent(UiComponentsLookup.UiActiveRemovedListener); } }
    public bool hasUiActiveRemovedListener { get { return HasComponent(UiComponentsLookup.UiActiveRemovedListener); } }

    /// <summary>
    /// Attaches newValue by reference. Throws on a duplicate add.
    /// </summary>
    public void AddUiActiveRemovedListener(List<IUiActiveRemovedListener> newValue) {
        var index = UiComponentsLookup.UiActiveRemovedListener;
        var component = (UiActiveRemovedListenerComponent)CreateComponent(index, typeof(UiActiveRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceUiActiveRemovedListener(List<IUiActiveRemovedListener> newValue) {
        var index = UiComponentsLookup.UiActiveRemovedListener;
        var component = (UiActiveRemovedListenerComponent)CreateComponent(index, typeof(UiActiveRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Detaches the list with all its listeners.
    /// </summary>
    public void RemoveUiActiveRemovedListener() {
        RemoveComponent(UiComponentsLookup.UiActiveRemovedListener);
    }

    /// <summary>
    /// Appends to the existing or new list, then republishes.
    /// </summary>
    public void AddUiActiveRemovedListener(IUiActiveRemovedListener value) {
        var list = hasUiActiveRemovedListener
            ? uiActiveRemovedListener.value
            : new List<IUiActiveRemovedListener>();
        list.Add(value);
        ReplaceUiActiveRemovedListener(list);
    }

    /// <summary>
    /// Only the first matching entry is removed; the component must exist.
    /// </summary>
    public void RemoveUiActiveRemovedListener(IUiActiveRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = uiActiveRemovedListener.value;
        list.Remove(value);
        // Detached when emptied under the default flag; otherwise republished.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiActiveRemovedListener();
        } else  {
            ReplaceUiActiveRemovedListener(list);
        }
    }

    /// <summary>
    /// IUiAnyCardListener list for this entity.
    /// </summary>
    public UiAnyCardListenerComponent uiAnyCardListener { get { return (UiAnyCardListenerComponent)GetComponent(UiComponentsLookup.UiAnyCardListener); } }
    public bool hasUiAnyCardListener { get { return HasComponent(UiComponentsLookup.UiAnyCardListener); } }

    /// <summary>
    /// Stores the caller's list without copying. Throws if present.
    /// </summary>
    public void AddUiAnyCardListener(List<IUiAnyCardListener> newValue) {
        var index = UiComponentsLookup.UiAnyCardListener;
        var component = (UiAnyCardListenerComponent)CreateComponent(index, typeof(UiAnyCardListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces or adds around newValue.
    /// </summary>
    public void ReplaceUiAnyCardListener(List<IUiAnyCardListener> newValue) {
        var index = UiComponentsLookup.UiAnyCardListener;
        var component = (UiAnyCardListenerComponent)CreateComponent(index, typeof(UiAnyCardListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes every any-card listener.
    /// </summary>
    public void RemoveUiAnyCardListener() {
        RemoveComponent(UiComponentsLookup.UiAnyCardListener);
    }

    /// <summary>
    /// Appends value and republishes; duplicates are not filtered.
    /// </summary>
    public void AddUiAnyCardListener(IUiAnyCardListener value) {
        var list = hasUiAnyCardListener
            ? uiAnyCardListener.value
            : new List<IUiAnyCardListener>();
        list.Add(value);
        ReplaceUiAnyCardListener(list);
    }

    /// <summary>
    /// Requires hasUiAnyCardListener; drops the first match.
    /// </summary>
    public void RemoveUiAnyCardListener(IUiAnyCardListener value, bool removeComponentWhenEmpty = true) {
        var list = uiAnyCardListener.value;
        list.Remove(value);
        // An empty list with the default true is removed; otherwise the list is republished.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiAnyCardListener();
        } else  {
            ReplaceUiAnyCardListener(list);
        }
    }

    /// <summary>
    /// IUiAnyCardRemovedListener list.
    /// </summary>
    public UiAnyCardRemovedListenerComponent uiAnyCardRemovedListener { get { return (UiAnyCardRemovedListenerComponent)GetComponent(UiComponentsLookup.UiAnyCardRemovedListener); } }
    public bool hasUiAnyCardRemovedListener { get { return HasComponent(UiComponentsLookup.UiAnyCardRemovedListener); } }

    /// <summary>
    /// Attaches newValue by reference. Throws on a second add.
    /// </summary>
    public void AddUiAnyCardRemovedListener(List<IUiAnyCardRemovedListener> newValue) {
        var index = UiComponentsLookup.UiAnyCardRemovedListener;
        var component = (UiAnyCardRemovedListenerComponent)CreateComponent(index, typeof(UiAnyCardRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceUiAnyCardRemovedListener(List<IUiAnyCardRemovedListener> newValue) {
        var index = UiComponentsLookup.UiAnyCardRemovedListener;
        var component = (UiAnyCardRemovedListenerComponent)CreateComponent(index, typeof(UiAnyCardRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the whole list.
    /// </summary>
    public void RemoveUiAnyCardRemovedListener() {
        RemoveComponent(UiComponentsLookup.UiAnyCardRemovedListener);
    }

    /// <summary>
    /// Reuses or creates the list, appends and republishes.
    /// </summary>
    public void AddUiAnyCardRemovedListener(IUiAnyCardRemovedListener value) {
        var list = hasUiAnyCardRemovedListener
            ? uiAnyCardRemovedListener.value
            : new List<IUiAnyCardRemovedListener>();
        list.Add(value);
        ReplaceUiAnyCardRemovedListener(list);
    }

    /// <summary>
    /// The getter throws if nothing is attached.
    /// </summary>
    public void RemoveUiAnyCardRemovedListener(IUiAnyCardRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = uiAnyCardRemovedListener.value;
        list.Remove(value);
        // Removed only if emptied while the flag is true.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiAnyCardRemovedListener();
        } else  {
            ReplaceUiAnyCardRemovedListener(list);
        }
    }

    /// <summary>
    /// IUiAnySelectedListener list, separate from the isSelected flag.
    /// </summary>
    public UiAnySelectedListenerComponent uiAnySelectedListener { get { return (UiAnySelectedListenerComponent)GetComponent(UiComponentsLookup.UiAnySelectedListener); } }
    public bool hasUiAnySelectedListener { get { return HasComponent(UiComponentsLookup.UiAnySelectedListener); } }

    /// <summary>
    /// Stores the list as given. Throws if already present.
    /// </summary>
    public void AddUiAnySelectedListener(List<IUiAnySelectedListener> newValue) {
        var index = UiComponentsLookup.UiAnySelectedListener;
        var component = (UiAnySelectedListenerComponent)CreateComponent(index, typeof(UiAnySelectedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceUiAnySelectedListener(List<IUiAnySelectedListener> newValue) {
        var index = UiComponentsLookup.UiAnySelectedListener;
        var component = (UiAnySelectedListenerComponent)CreateComponent(index, typeof(UiAnySelectedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes every any-selected listener.
    /// </summary>
    public void RemoveUiAnySelectedListener() {
        RemoveComponent(UiComponentsLookup.UiAnySelectedListener);
    }

    /// <summary>
    /// Example: registering m and n gives [m, n], with one replace event per call.
    /// </summary>
    public void AddUiAnySelectedListener(IUiAnySelectedListener value) {
        var list = hasUiAnySelectedListener
            ? uiAnySelectedListener.value
            : new List<IUiAnySelectedListener>();
        list.Add(value);
        ReplaceUiAnySelectedListener(list);
    }

    /// <summary>
    /// Unregisters the first matching entry; the component must exist.
    /// </summary>
    public void RemoveUiAnySelectedListener(IUiAnySelectedListener value, bool removeComponentWhenEmpty = true) {
        var list = uiAnySelectedListener.value;
        list.Remove(value);
        // After both are removed the list is empty and, by default, the component goes.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiAnySelectedListener();
        } else  {
            ReplaceUiAnySelectedListener(list);
        }
    }

    /// <summary>
    /// IUiAnySelectedRemovedListener list.
    /// </summary>
    public UiAnySelectedRemovedListenerComponent uiAnySelectedRemovedListener { get { return (UiAnySelectedRemovedListenerComponent)GetComponent(UiComponentsLookup.UiAnySelectedRemovedListener); } }
    public bool hasUiAnySelectedRemovedListener { get { return HasComponent(UiComponentsLookup.UiAnySelectedRemovedListener); } }

    /// <summary>
    /// Attaches newValue by reference. A second add throws.
    /// </summary>
    public void AddUiAnySelectedRemovedListener(List<IUiAnySelectedRemovedListener> newValue) {
        var index = UiComponentsLookup.UiAnySelectedRemovedListener;
        var component = (UiAnySelectedRemovedListenerComponent)CreateComponent(index, typeof(UiAnySelectedRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceUiAnySelectedRemovedListener(List<IUiAnySelectedRemovedListener> newValue) {
        var index = UiComponentsLookup.UiAnySelectedRemovedListener;
        var component = (UiAnySelectedRemovedListenerComponent)CreateComponent(index, typeof(UiAnySelectedRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Detaches the whole list.
    /// </summary>
    public void RemoveUiAnySelectedRemovedListener() {
        RemoveComponent(UiComponentsLookup.UiAnySelectedRemovedListener);
    }

    /// <summary>
    /// Appends one listener and republishes; duplicates stay.
    /// </summary>
    public void AddUiAnySelectedRemovedListener(IUiAnySelectedRemovedListener value) {
        var list = hasUiAnySelectedRemovedListener
            ? uiAnySelectedRemovedListener.value
            : new List<IUiAnySelectedRemovedListener>();
        list.Add(value);
        ReplaceUiAnySelectedRemovedListener(list);
    }

    /// <summary>
    /// Throws via the getter when the component is absent.
    /// </summary>
    public void RemoveUiAnySelectedRemovedListener(IUiAnySelectedRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = uiAnySelectedRemovedListener.value;
        list.Remove(value);
        // An empty list is removed under the default flag.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiAnySelectedRemovedListener();
        } else  {
            ReplaceUiAnySelectedRemovedListener(list);
        }
    }

    /// <summary>
    /// IUiAnyShellHandlerListener list, separate from the ShellHandler component.
    /// </summary>
    public UiAnyShellHandlerListenerComponent uiAnyShellHandlerListener { get { return (UiAnyShellHandlerListenerComponent)GetComponent(UiComponentsLookup.UiAnyShellHandlerListener); } }
    public bool hasUiAnyShellHandlerListener { get { return HasComponent(UiComponentsLookup.UiAnyShellHandlerListener); } }

    /// <summary>
    /// Stores the caller's list. Throws if present.
    /// </summary>
    public void AddUiAnyShellHandlerListener(List<IUiAnyShellHandlerListener> newValue) {
        var index = UiComponentsLookup.UiAnyShellHandlerListener;
        var component = (UiAnyShellHandlerListenerComponent)CreateComponent(index, typeof(UiAnyShellHandlerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces or adds around newValue.
    /// </summary>
    public void ReplaceUiAnyShellHandlerListener(List<IUiAnyShellHandlerListener> newValue) {
        var index = UiComponentsLookup.UiAnyShellHandlerListener;
        var component = (UiAnyShellHandlerListenerComponent)CreateComponent(index, typeof(UiAnyShellHandlerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes every listener in one step.
    /// </summary>
    public void RemoveUiAnyShellHandlerListener() {
        RemoveComponent(UiComponentsLookup.UiAnyShellHandlerListener);
    }

    /// <summary>
    /// Reuses or creates the list, appends value, republishes.
    /// </summary>
    public void AddUiAnyShellHandlerListener(IUiAnyShellHandlerListener value) {
        var list = hasUiAnyShellHandlerListener
            ? uiAnyShellHandlerListener.value
            : new List<IUiAnyShellHandlerListener>();
        list.Add(value);
        ReplaceUiAnyShellHandlerListener(list);
    }

    /// <summary>
    /// Requires the component; an unregistered value changes nothing.
    /// </summary>
    public void RemoveUiAnyShellHandlerListener(IUiAnyShellHandlerListener value, bool removeComponentWhenEmpty = true) {
        var list = uiAnyShellHandlerListener.value;
        list.Remove(value);
        // Detached when empty with the default flag; otherwise republished.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiAnyShellHandlerListener();
        } else  {
            ReplaceUiAnyShellHandlerListener(list);
        }
    }

    /// <summary>
    /// IUiAnyShellHandlerRemovedListener list.
    /// </summary>
    public UiAnyShellHandlerRemovedListenerComponent uiAnyShellHandlerRemovedListener { get { return (UiAnyShellHandlerRemovedListenerComponent)GetComponent(UiComponentsLookup.UiAnyShellHandlerRemovedListener); } }
    public bool hasUiAnyShellHandlerRemovedListener { get { return HasComponent(UiComponentsLookup.UiAnyShellHandlerRemovedListener); } }

    /// <summary>
    /// Attaches newValue by reference. Throws on duplicate add.
    /// </summary>
    public void AddUiAnyShellHandlerRemovedListener(List<IUiAnyShellHandlerRemovedListener> newValue) {
        var index = UiComponentsLookup.UiAnyShellHandlerRemovedListener;
        var component = (UiAnyShellHandlerRemovedListenerComponent)CreateComponent(index, typeof(UiAnyShellHandlerRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceUiAnyShellHandlerRemovedListener(List<IUiAnyShellHandlerRemovedListener> newValue) {
        var index = UiComponentsLookup.UiAnyShellHandlerRemovedListener;
        var component = (UiAnyShellHandlerRemovedListenerComponent)CreateComponent(index, typeof(UiAnyShellHandlerRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the whole list.
    /// </summary>
    public void RemoveUiAnyShellHandlerRemovedListener() {
        RemoveComponent(UiComponentsLookup.UiAnyShellHandlerRemovedListener);
    }

    /// <summary>
    /// Appends one listener and republishes.
    /// </summary>
    public void AddUiAnyShellHandlerRemovedListener(IUiAnyShellHandlerRemovedListener value) {
        var list = hasUiAnyShellHandlerRemovedListener
            ? uiAnyShellHandlerRemovedListener.value
            : new List<IUiAnyShellHandlerRemovedListener>();
        list.Add(value);
        ReplaceUiAnyShellHandlerRemovedListener(list);
    }

    /// <summary>
    /// The getter throws when the component is missing.
    /// </summary>
    public void RemoveUiAnyShellHandlerRemovedListener(IUiAnyShellHandlerRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = uiAnyShellHandlerRemovedListener.value;
        list.Remove(value);
        // Empty plus default flag removes the component.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiAnyShellHandlerRemovedListener();
        } else  {
            ReplaceUiAnyShellHandlerRemovedListener(list);
        }
    }

    /// <summary>
    /// IUiAnyUiHandlerListener list, kept separate from UiUiHandlerListener further down.
    /// </summary>
    public UiAnyUiHandlerListenerComponent uiAnyUiHandlerListener { get { return (UiAnyUiHandlerListenerComponent)GetComponent(UiComponentsLookup.UiAnyUiHandlerListener); } }
    public bool hasUiAnyUiHandlerListener { get { return HasComponent(UiComponentsLookup.UiAnyUiHandlerListener); } }

    /// <summary>
    /// Stores the caller's list. A second add throws.
    /// </summary>
    public void AddUiAnyUiHandlerListener(List<IUiAnyUiHandlerListener> newValue) {
        var index = UiComponentsLookup.UiAnyUiHandlerListener;
        var component = (UiAnyUiHandlerListenerComponent)CreateComponent(index, typeof(UiAnyUiHandlerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceUiAnyUiHandlerListener(List<IUiAnyUiHandlerListener> newValue) {
        var index = UiComponentsLookup.UiAnyUiHandlerListener;
        var component = (UiAnyUiHandlerListenerComponent)CreateComponent(index, typeof(UiAnyUiHandlerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes every listener at once.
    /// </summary>
    public void RemoveUiAnyUiHandlerListener() {
        RemoveComponent(UiComponentsLookup.UiAnyUiHandlerListener);
    }

    /// <summary>
    /// Appends to the existing or new list and republishes.
    /// </summary>
    public void AddUiAnyUiHandlerListener(IUiAnyUiHandlerListener value) {
        var list = hasUiAnyUiHandlerListener
            ? uiAnyUiHandlerListener.value
            : new List<IUiAnyUiHandlerListener>();
        list.Add(value);
        ReplaceUiAnyUiHandlerListener(list);
    }

    /// <summary>
    /// Requires the component; removes the first match.
    /// </summary>
    public void RemoveUiAnyUiHandlerListener(IUiAnyUiHandlerListener value, bool removeComponentWhenEmpty = true) {
        var list = uiAnyUiHandlerListener.value;
        list.Remove(value);
        // Removed when emptied by default; otherwise republished.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiAnyUiHandlerListener();
        } else  {
            ReplaceUiAnyUiHandlerListener(list);
        }
    }

    /// <summary>
    /// IUiBlurListener list, separate from the isBlur flag.
    /// </summary>
    public UiBlurListenerComponent uiBlurListener { get { return (UiBlurListenerComponent)GetComponent(UiComponentsLookup.UiBlurListener); } }
    public bool hasUiBlurListener { get { return HasComponent(UiComponentsLookup.UiBlurListener); } }

    /// <summary>
    /// Attaches newValue by reference. Throws if present.
    /// </summary>
    public void AddUiBlurListener(List<IUiBlurListener> newValue) {
        var index = UiComponentsLookup.UiBlurListener;
        var component = (UiBlurListenerComponent)CreateComponent(index, typeof(UiBlurListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceUiBlurListener(List<IUiBlurListener> newValue) {
        var index = UiComponentsLookup.UiBlurListener;
        var component = (UiBlurListenerComponent)CreateComponent(index, typeof(UiBlurListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Detaches every blur listener.
    /// </summary>
    public void RemoveUiBlurListener() {
        RemoveComponent(UiComponentsLookup.UiBlurListener);
    }

    /// <summary>
    /// Example: adding b twice gives [b, b]; each call republishes the same List.
    /// </summary>
    public void AddUiBlurListener(IUiBlurListener value) {
        var list = hasUiBlurListener
            ? uiBlurListener.value
            : new List<IUiBlurListener>();
        list.Add(value);
        ReplaceUiBlurListener(list);
    }

    /// <summary>
    /// One call removes only one b, leaving [b].
    /// </summary>
    public void RemoveUiBlurListener(IUiBlurListener value, bool removeComponentWhenEmpty = true) {
        var list = uiBlurListener.value;
        list.Remove(value);
        // The list is not empty after that single removal, so it is republished rather than
        // removed.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiBlurListener();
        } else  {
            ReplaceUiBlurListener(list);
        }
    }

    /// <summary>
    /// IUiBlurRemovedListener list.
    /// </summary>
    public UiBlurRemovedListenerComponent uiBlurRemovedListener { get { return (UiBlurRemovedListenerComponent)GetComponent(UiComponentsLookup.UiBlurRemovedListener); } }
    public bool hasUiBlurRemovedListener { get { return HasComponent(UiComponentsLookup.UiBlurRemovedListener); } }

    /// <summary>
    /// Stores newValue by reference. A second add throws.
    /// </summary>
    public void AddUiBlurRemovedListener(List<IUiBlurRemovedListener> newValue) {
        var index = UiComponentsLookup.UiBlurRemovedListener;
        var component = (UiBlurRemovedListenerComponent)CreateComponent(index, typeof(UiBlurRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceUiBlurRemovedListener(List<IUiBlurRemovedListener> newValue) {
        var index = UiComponentsLookup.UiBlurRemovedListener;
        var component = (UiBlurRemovedListenerComponent)CreateComponent(index, typeof(UiBlurRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the whole list.
    /// </summary>
    public void RemoveUiBlurRemovedListener() {
        RemoveComponent(UiComponentsLookup.UiBlurRemovedListener);
    }

    /// <summary>
    /// Appends and republishes; duplicates are kept.
    /// </summary>
    public void AddUiBlurRemovedListener(IUiBlurRemovedListener value) {
        var list = hasUiBlurRemovedListener
            ? uiBlurRemovedListener.value
            : new List<IUiBlurRemovedListener>();
        list.Add(value);
        ReplaceUiBlurRemovedListener(list);
    }

    /// <summary>
    /// The getter throws if no list is attached.
    /// </summary>
    public void RemoveUiBlurRemovedListener(IUiBlurRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = uiBlurRemovedListener.value;
        list.Remove(value);
        // An emptied list is detached under the default flag.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiBlurRemovedListener();
        } else  {
            ReplaceUiBlurRemovedListener(list);
        }
    }

    /// <summary>
    /// IUiGameModeListener list, separate from the GameMode component.
    /// </summary>
    public UiGameModeListenerComponent uiGameModeListener { get { return (UiGameModeListenerComponent)GetComponent(UiComponentsLookup.UiGameModeListener); } }
    public bool hasUiGameModeListener { get { return HasComponent(UiComponentsLookup.UiGameModeListener); } }

    /// <summary>
    /// Attaches the caller's list. Throws if present.
    /// </summary>
    public void AddUiGameModeListener(List<IUiGameModeListener> newValue) {
        var index = UiComponentsLookup.UiGameModeListener;
        var component = (UiGameModeListenerComponent)CreateComponent(index, typeof(UiGameModeListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceUiGameModeListener(List<IUiGameModeListener> newValue) {
        var index = UiComponentsLookup.UiGameModeListener;
        var component = (UiGameModeListenerComponent)CreateComponent(index, typeof(UiGameModeListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes every game-mode listener.
    /// </summary>
    public void RemoveUiGameModeListener() {
        RemoveComponent(UiComponentsLookup.UiGameModeListener);
    }

    /// <summary>
    /// Reuses or creates the list, appends, republishes.
    /// </summary>
    public void AddUiGameModeListener(IUiGameModeListener value) {
        var list = hasUiGameModeListener
            ? uiGameModeListener.value
            : new List<IUiGameModeListener>();
        list.Add(value);
        ReplaceUiGameModeListener(list);
    }

    /// <summary>
    /// Requires the component; drops the first match only.
    /// </summary>
    public void RemoveUiGameModeListener(IUiGameModeListener value, bool removeComponentWhenEmpty = true) {
        var list = uiGameModeListener.value;
        list.Remove(value);
        // Removed when empty with the default flag; otherwise republished.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiGameModeListener();
        } else  {
            ReplaceUiGameModeListener(list);
        }
    }

    /// <summary>
    /// UiHandler stores a reference to another UiEntity in handler. Nothing prevents it from
    /// pointing at the entity itself.
    /// </summary>
    public UiHandlerComponent uiHandler { get { return (UiHandlerComponent)GetComponent(UiComponentsLookup.UiHandler); } }
    public bool hasUiHandler { get { return HasComponent(UiComponentsLookup.UiHandler); } }

    /// <summary>
    /// Attaches newHandler as given, null included. Throws if already attached.
    /// </summary>
    public void AddUiHandler(UiEntity newHandler) {
        var index = UiComponentsLookup.UiHandler;
        var component = (UiHandlerComponent)CreateComponent(index, typeof(UiHandlerComponent));
        component.handler = newHandler;
        AddComponent(index, component);
    }

    /// <summary>
    /// Retargets to another UiEntity via replace.
    /// </summary>
    public void ReplaceUiHandler(UiEntity newHandler) {
        var index = UiComponentsLookup.UiHandler;
        var component = (UiHandlerComponent)CreateComponent(index, typeof(UiHandlerComponent));
        component.handler = newHandler;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes UiHandler; the referenced entity is not changed.
    /// </summary>
    public void RemoveUiHandler() {
        RemoveComponent(UiComponentsLookup.UiHandler);
    }

    /// <summary>
    /// IUiHandlerRemovedListener list.
    /// </summary>
    public UiHandlerRemovedListenerComponent uiHandlerRemovedListener { get { return (UiHandlerRemovedListenerComponent)GetComponent(UiComponentsLookup.UiHandlerRemovedListener); } }
    public bool hasUiHandlerRemovedListener { get { return HasComponent(UiComponentsLookup.UiHandlerRemovedListener); } }

    /// <summary>
    /// Stores newValue by reference. Throws on a second add.
    /// </summary>
    public void AddUiHandlerRemovedListener(List<IUiHandlerRemovedListener> newValue) {
        var index = UiComponentsLookup.UiHandlerRemovedListener;
        var component = (UiHandlerRemovedListenerComponent)CreateComponent(index, typeof(UiHandlerRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceUiHandlerRemovedListener(List<IUiHandlerRemovedListener> newValue) {
        var index = UiComponentsLookup.UiHandlerRemovedListener;
        var component = (UiHandlerRemovedListenerComponent)CreateComponent(index, typeof(UiHandlerRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Detaches the whole list.
    /// </summary>
    public void RemoveUiHandlerRemovedListener() {
        RemoveComponent(UiComponentsLookup.UiHandlerRemovedListener);
    }

    /// <summary>
    /// Appends one listener and republishes.
    /// </summary>
    public void AddUiHandlerRemovedListener(IUiHandlerRemovedListener value) {
        var list = hasUiHandlerRemovedListener
            ? uiHandlerRemovedListener.value
            : new List<IUiHandlerRemovedListener>();
        list.Add(value);
        ReplaceUiHandlerRemovedListener(list);
    }

    /// <summary>
    /// The getter throws when the component is absent.
    /// </summary>
    public void RemoveUiHandlerRemovedListener(IUiHandlerRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = uiHandlerRemovedListener.value;
        list.Remove(value);
        // Empty list plus default flag removes the component.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiHandlerRemovedListener();
        } else  {
            ReplaceUiHandlerRemovedListener(list);
        }
    }

    /// <summary>
    /// IUiHitListener list, separate from the isHit flag.
    /// </summary>
    public UiHitListenerComponent uiHitListener { get { return (UiHitListenerComponent)GetComponent(UiComponentsLookup.UiHitListener); } }
    public bool hasUiHitListener { get { return HasComponent(UiComponentsLookup.UiHitListener); } }

    /// <summary>
    /// Attaches the caller's list. Throws if present.
    /// </summary>
    public void AddUiHitListener(List<IUiHitListener> newValue) {
        var index = UiComponentsLookup.UiHitListener;
        var component = (UiHitListenerComponent)CreateComponent(index, typeof(UiHitListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceUiHitListener(List<IUiHitListener> newValue) {
        var index = UiComponentsLookup.UiHitListener;
        var component = (UiHitListenerComponent)CreateComponent(index, typeof(UiHitListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes every hit listener.
    /// </summary>
    public void RemoveUiHitListener() {
        RemoveComponent(UiComponentsLookup.UiHitListener);
    }

    /// <summary>
    /// Appends to the existing or new list and republishes; duplicates stay.
    /// </summary>
    public void AddUiHitListener(IUiHitListener value) {
        var list = hasUiHitListener
            ? uiHitListener.value
            : new List<IUiHitListener>();
        list.Add(value);
        ReplaceUiHitListener(list);
    }

    /// <summary>
    /// Requires hasUiHitListener; removes one occurrence.
    /// </summary>
    public void RemoveUiHitListener(IUiHitListener value, bool removeComponentWhenEmpty = true) {
        var list = uiHitListener.value;
        list.Remove(value);
        // Detached when emptied under the default flag.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiHitListener();
        } else  {
            ReplaceUiHitListener(list);
        }
    }

    /// <summary>
    /// IUiLevelListener list, separate from the Level component.
    /// </summary>
    public UiLevelListenerComponent uiLevelListener { get { return (UiLevelListenerComponent)GetComponent(UiComponentsLookup.UiLevelListener); } }
    public bool hasUiLevelListener { get { return HasComponent(UiComponentsLookup.UiLevelListener); } }

    /// <summary>
    /// Stores newValue by reference. Throws on duplicate add.
    /// </summary>
    public void AddUiLevelListener(List<IUiLevelListener> newValue) {
        var index = UiComponentsLookup.UiLevelListener;
        var component = (UiLevelListenerComponent)CreateComponent(index, typeof(UiLevelListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceUiLevelListener(List<IUiLevelListener> newValue) {
        var index = UiComponentsLookup.UiLevelListener;
        var component = (UiLevelListenerComponent)CreateComponent(index, typeof(UiLevelListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the whole list.
    /// </summary>
    public void RemoveUiLevelListener() {
        RemoveComponent(UiComponentsLookup.UiLevelListener);
    }

    /// <summary>
    /// Example: with [l1] attached, adding l2 yields [l1, l2] in the same List.
    /// </summary>
    public void AddUiLevelListener(IUiLevelListener value) {
        var list = hasUiLevelListener
            ? uiLevelListener.value
            : new List<IUiLevelListener>();
        list.Add(value);
        ReplaceUiLevelListener(list);
    }

    /// <summary>
    /// Removing l1 leaves [l2]; the component must be present for the read.
    /// </summary>
    public void RemoveUiLevelListener(IUiLevelListener value, bool removeComponentWhenEmpty = true) {
        var list = uiLevelListener.value;
        list.Remove(value);
        // [l2] is not empty, so it is republished; only removing l2 as well would detach the
        // component.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiLevelListener();
        } else  {
            ReplaceUiLevelListener(list);
        }
    }

    /// <summary>
    /// IUiLevelRemovedListener list.
    /// </summary>
    public UiLevelRemovedListenerComponent uiLevelRemovedListener { get { return (UiLevelRemovedListenerComponent)GetComponent(UiComponentsLookup.UiLevelRemovedListener); } }
    public bool hasUiLevelRemovedListener { get { return HasComponent(UiComponentsLookup.UiLevelRemovedListener); } }

    /// <summary>
    /// Attaches newValue as given. A second add throws.
    /// </summary>
    public void AddUiLevelRemovedListener(List<IUiLevelRemovedListener> newValue) {
        var index = UiComponentsLookup.UiLevelRemovedListener;
        var component = (UiLevelRemovedListenerComponent)CreateComponent(index, typeof(UiLevelRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceUiLevelRemovedListener(List<IUiLevelRemovedListener> newValue) {
        var index = UiComponentsLookup.UiLevelRemovedListener;
        var component = (UiLevelRemovedListenerComponent)CreateComponent(index, typeof(UiLevelRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes every listener in one step.
    /// </summary>
    public void RemoveUiLevelRemovedListener() {
        RemoveComponent(UiComponentsLookup.UiLevelRemovedListener);
    }

    /// <summary>
    /// Appends and republishes.
    /// </summary>
    public void AddUiLevelRemovedListener(IUiLevelRemovedListener value) {
        var list = hasUiLevelRemovedListener
            ? uiLevelRemovedListener.value
            : new List<IUiLevelRemovedListener>();
        list.Add(value);
        ReplaceUiLevelRemovedListener(list);
    }

    /// <summary>
    /// The getter throws when nothing is attached.
    /// </summary>
    public void RemoveUiLevelRemovedListener(IUiLevelRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = uiLevelRemovedListener.value;
        list.Remove(value);
        // Removed when empty with the default flag; otherwise republished.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiLevelRemovedListener();
        } else  {
            ReplaceUiLevelRemovedListener(list);
        }
    }

    /// <summary>
    /// IUiParentListener list, separate from the Parent component.
    /// </summary>
    public UiParentListenerComponent uiParentListener { get { return (UiParentListenerComponent)GetComponent(UiComponentsLookup.UiParentListener); } }
    public bool hasUiParentListener { get { return HasComponent(UiComponentsLookup.UiParentListener); } }

    /// <summary>
    /// Stores the caller's list. Throws if present.
    /// </summary>
    public void AddUiParentListener(List<IUiParentListener> newValue) {
        var index = UiComponentsLookup.UiParentListener;
        var component = (UiParentListenerComponent)CreateComponent(index, typeof(UiParentListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceUiParentListener(List<IUiParentListener> newValue) {
        var index = UiComponentsLookup.UiParentListener;
        var component = (UiParentListenerComponent)CreateComponent(index, typeof(UiParentListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Detaches every parent listener.
    /// </summary>
    public void RemoveUiParentListener() {
        RemoveComponent(UiComponentsLookup.UiParentListener);
    }

    /// <summary>
    /// Reuses or creates the list, appends, republishes.
    /// </summary>
    public void AddUiParentListener(IUiParentListener value) {
        var list = hasUiParentListener
            ? uiParentListener.value
            : new List<IUiParentListener>();
        list.Add(value);
        ReplaceUiParentListener(list);
    }

    /// <summary>
    /// Requires the component; first match only.
    /// </summary>
    public void RemoveUiParentListener(IUiParentListener value, bool removeComponentWhenEmpty = true) {
        var list = uiParentListener.value;
        list.Remove(value);
        // An emptied list goes away under the default flag.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiParentListener();
        } else  {
            ReplaceUiParentListener(list);
        }
    }

    /// <summary>
    /// IUiPointTargetListener list.
    /// </summary>
    public UiPointTargetListenerComponent uiPointTargetListener { get { return (UiPointTargetListenerComponent)GetComponent(UiComponentsLookup.UiPointTargetListener); } }
    public bool hasUiPointTargetListener { get { return HasComponent(UiComponentsLookup.UiPointTargetListener); } }

    /// <summary>
    /// Attaches newValue by reference. Throws on duplicate add.
    /// </summary>
    public void AddUiPointTargetListener(List<IUiPointTargetListener> newValue) {
        var index = UiComponentsLookup.UiPointTargetListener;
        var component = (UiPointTargetListenerComponent)CreateComponent(index, typeof(UiPointTargetListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceUiPointTargetListener(List<IUiPointTargetListener> newValue) {
        var index = UiComponentsLookup.UiPointTargetListener;
        var component = (UiPointTargetListenerComponent)CreateComponent(index, typeof(UiPointTargetListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the whole list.
    /// </summary>
    public void RemoveUiPointTargetListener() {
        RemoveComponent(UiComponentsLookup.UiPointTargetListener);
    }

    /// <summary>
    /// Appends one listener; a duplicate is stored again.
    /// </summary>
    public void AddUiPointTargetListener(IUiPointTargetListener value) {
        var list = hasUiPointTargetListener
            ? uiPointTargetListener.value
            : new List<IUiPointTargetListener>();
        list.Add(value);
        ReplaceUiPointTargetListener(list);
    }

    /// <summary>
    /// The getter throws if the component is missing.
    /// </summary>
    public void RemoveUiPointTargetListener(IUiPointTargetListener value, bool removeComponentWhenEmpty = true) {
        var list = uiPointTargetListener.value;
        list.Remove(value);
        // Removed when empty with the default flag; otherwise republished.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiPointTargetListener();
        } else  {
            ReplaceUiPointTargetListener(list);
        }
    }

    /// <summary>
    /// IUiPointTargetRemovedListener list.
    /// </summary>
    public UiPointTargetRemovedListenerComponent uiPointTargetRemovedListener { get { return (UiPointTargetRemovedListenerComponent)GetComponent(UiComponentsLookup.UiPointTargetRemovedListener); } }
    public bool hasUiPointTargetRemovedListener { get { return HasComponent(UiComponentsLookup.UiPointTargetRemovedListener); } }

    /// <summary>
    /// Stores newValue without copying. A second add throws.
    /// </summary>
    public void AddUiPointTargetRemovedListener(List<IUiPointTargetRemovedListener> newValue) {
        var index = UiComponentsLookup.UiPointTargetRemovedListener;
        var component = (UiPointTargetRemovedListenerComponent)CreateComponent(index, typeof(UiPointTargetRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceUiPointTargetRemovedListener(List<IUiPointTargetRemovedListener> newValue) {
        var index = UiComponentsLookup.UiPointTargetRemovedListener;
        var component = (UiPointTargetRemovedListenerComponent)CreateComponent(index, typeof(UiPointTargetRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes every listener.
    /// </summary>
    public void RemoveUiPointTargetRemovedListener() {
        RemoveComponent(UiComponentsLookup.UiPointTargetRemovedListener);
    }

    /// <summary>
    /// Appends and republishes through replace.
    /// </summary>
    public void AddUiPointTargetRemovedListener(IUiPointTargetRemovedListener value) {
        var list = hasUiPointTargetRemovedListener
            ? uiPointTargetRemovedListener.value
            : new List<IUiPointTargetRemovedListener>();
        list.Add(value);
        ReplaceUiPointTargetRemovedListener(list);
    }

    /// <summary>
    /// Requires the component; an absent value leaves the list unchanged.
    /// </summary>
    public void RemoveUiPointTargetRemovedListener(IUiPointTargetRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = uiPointTargetRemovedListener.value;
        list.Remove(value);
        // Detached if emptied by default.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiPointTargetRemovedListener();
        } else  {
            ReplaceUiPointTargetRemovedListener(list);
        }
    }

    /// <summary>
    /// IUiPositionListener list, separate from the Position component.
    /// </summary>
    public UiPositionListenerComponent uiPositionListener { get { return (UiPositionListenerComponent)GetComponent(UiComponentsLookup.UiPositionListener); } }
    public bool hasUiPositionListener { get { return HasComponent(UiComponentsLookup.UiPositionListener); } }

    /// <summary>
    /// Attaches the caller's list. Throws if present.
    /// </summary>
    public void AddUiPositionListener(List<IUiPositionListener> newValue) {
        var index = UiComponentsLookup.UiPositionListener;
        var component = (UiPositionListenerComponent)CreateComponent(index, typeof(UiPositionListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceUiPositionListener(List<IUiPositionListener> newValue) {
        var index = UiComponentsLookup.UiPositionListener;
        var component = (UiPositionListenerComponent)CreateComponent(index, typeof(UiPositionListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes every position listener.
    /// </summary>
    public void RemoveUiPositionListener() {
        RemoveComponent(UiComponentsLookup.UiPositionListener);
    }

    /// <summary>
    /// Reuses or creates the list, appends and republishes.
    /// </summary>
    public void AddUiPositionListener(IUiPositionListener value) {
        var list = hasUiPositionListener
            ? uiPositionListener.value
            : new List<IUiPositionListener>();
        list.Add(value);
        ReplaceUiPositionListener(list);
    }

    /// <summary>
    /// The getter throws when nothing is attached.
    /// </summary>
    public void RemoveUiPositionListener(IUiPositionListener value, bool removeComponentWhenEmpty = true) {
        var list = uiPositionListener.value;
        list.Remove(value);
        // Removed only when empty with the default flag.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiPositionListener();
        } else  {
            ReplaceUiPositionListener(list);
        }
    }

    /// <summary>
    /// IUiQuantityListener list.
    /// </summary>
    public UiQuantityListenerComponent uiQuantityListener { get { return (UiQuantityListenerComponent)GetComponent(UiComponentsLookup.UiQuantityListener); } }
    public bool hasUiQuantityListener { get { return HasComponent(UiComponentsLookup.UiQuantityListener); } }

    /// <summary>
    /// Stores newValue by reference. A second add throws.
    /// </summary>
    public void AddUiQuantityListener(List<IUiQuantityListener> newValue) {
        var index = UiComponentsLookup.UiQuantityListener;
        var component = (UiQuantityListenerComponent)CreateComponent(index, typeof(UiQuantityListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceUiQuantityListener(List<IUiQuantityListener> newValue) {
        var index = UiComponentsLookup.UiQuantityListener;
        var component = (UiQuantityListenerComponent)CreateComponent(index, typeof(UiQuantityListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Detaches the whole list.
    /// </summary>
    public void RemoveUiQuantityListener() {
        RemoveComponent(UiComponentsLookup.UiQuantityListener);
    }

    /// <summary>
    /// Appends and republishes; duplicates are kept.
    /// </summary>
    public void AddUiQuantityListener(IUiQuantityListener value) {
        var list = hasUiQuantityListener
            ? uiQuantityListener.value
            : new List<IUiQuantityListener>();
        list.Add(value);
        ReplaceUiQuantityListener(list);
    }

    /// <summary>
    /// Requires the component; removes the first occurrence.
    /// </summary>
    public void RemoveUiQuantityListener(IUiQuantityListener value, bool removeComponentWhenEmpty = true) {
        var list = uiQuantityListener.value;
        list.Remove(value);
        // Empty list plus default flag removes the component.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiQuantityListener();
        } else  {
            ReplaceUiQuantityListener(list);
        }
    }

    /// <summary>
    /// IUiSiblingIndexListener list.
    /// </summary>
    public UiSiblingIndexListenerComponent uiSiblingIndexListener { get { return (UiSiblingIndexListenerComponent)GetComponent(UiComponentsLookup.UiSiblingIndexListener); } }
    public bool hasUiSiblingIndexListener { get { return HasComponent(UiComponentsLookup.UiSiblingIndexListener); } }

    /// <summary>
    /// Attaches newValue as given. Throws if present.
    /// </summary>
    public void AddUiSiblingIndexListener(List<IUiSiblingIndexListener> newValue) {
        var index = UiComponentsLookup.UiSiblingIndexListener;
        var component = (UiSiblingIndexListenerComponent)CreateComponent(index, typeof(UiSiblingIndexListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceUiSiblingIndexListener(List<IUiSiblingIndexListener> newValue) {
        var index = UiComponentsLookup.UiSiblingIndexListener;
        var component = (UiSiblingIndexListenerComponent)CreateComponent(index, typeof(UiSiblingIndexListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes every sibling-index listener.
    /// </summary>
    public void RemoveUiSiblingIndexListener() {
        RemoveComponent(UiComponentsLookup.UiSiblingIndexListener);
    }

    /// <summary>
    /// Appends to the existing or new list and republishes.
    /// </summary>
    public void AddUiSiblingIndexListener(IUiSiblingIndexListener value) {
        var list = hasUiSiblingIndexListener
            ? uiSiblingIndexListener.value
            : new List<IUiSiblingIndexListener>();
        list.Add(value);
        ReplaceUiSiblingIndexListener(list);
    }

    /// <summary>
    /// The getter throws if the component is missing.
    /// </summary>
    public void RemoveUiSiblingIndexListener(IUiSiblingIndexListener value, bool removeComponentWhenEmpty = true) {
        var list = uiSiblingIndexListener.value;
        list.Remove(value);
        // Detached when emptied under the default flag.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiSiblingIndexListener();
        } else  {
            ReplaceUiSiblingIndexListener(list);
        }
    }

    /// <summary>
    /// IUiTimeRemainingListener list, separate from the TimeRemaining component.
    /// </summary>
    public UiTimeRemainingListenerComponent uiTimeRemainingListener { get { return (UiTimeRemainingListenerComponent)GetComponent(UiComponentsLookup.UiTimeRemainingListener); } }
    public bool hasUiTimeRemainingListener { get { return HasComponent(UiComponentsLookup.UiTimeRemainingListener); } }

    /// <summary>
    /// Stores the caller's list. A second add throws.
    /// </summary>
    public void AddUiTimeRemainingListener(List<IUiTimeRemainingListener> newValue) {
        var index = UiComponentsLookup.UiTimeRemainingListener;
        var component = (UiTimeRemainingListenerComponent)CreateComponent(index, typeof(UiTimeRemainingListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceUiTimeRemainingListener(List<IUiTimeRemainingListener> newValue) {
        var index = UiComponentsLookup.UiTimeRemainingListener;
        var component = (UiTimeRemainingListenerComponent)CreateComponent(index, typeof(UiTimeRemainingListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the whole list.
    /// </summary>
    public void RemoveUiTimeRemainingListener() {
        RemoveComponent(UiComponentsLookup.UiTimeRemainingListener);
    }

    /// <summary>
    /// Appends one listener and republishes.
    /// </summary>
    public void AddUiTimeRemainingListener(IUiTimeRemainingListener value) {
        var list = hasUiTimeRemainingListener
            ? uiTimeRemainingListener.value
            : new List<IUiTimeRemainingListener>();
        list.Add(value);
        ReplaceUiTimeRemainingListener(list);
    }

    /// <summary>
    /// Requires the component; first match only.
    /// </summary>
    public void RemoveUiTimeRemainingListener(IUiTimeRemainingListener value, bool removeComponentWhenEmpty = true) {
        var list = uiTimeRemainingListener.value;
        list.Remove(value);
        // Removed when empty by default; otherwise republished.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiTimeRemainingListener();
        } else  {
            ReplaceUiTimeRemainingListener(list);
        }
    }

    /// <summary>
    /// IUiTimeRemainingRemovedListener list.
    /// </summary>
    public UiTimeRemainingRemovedListenerComponent uiTimeRemainingRemovedListener { get { return (UiTimeRemainingRemovedListenerComponent)GetComponent(UiComponentsLookup.UiTimeRemainingRemovedListener); } }
    public bool hasUiTimeRemainingRemovedListener { get { return HasComponent(UiComponentsLookup.UiTimeRemainingRemovedListener); } }

    /// <summary>
    /// Attaches newValue by reference. Throws if present.
    /// </summary>
    public void AddUiTimeRemainingRemovedListener(List<IUiTimeRemainingRemovedListener> newValue) {
        var index = UiComponentsLookup.UiTimeRemainingRemovedListener;
        var component = (UiTimeRemainingRemovedListenerComponent)CreateComponent(index, typeof(UiTimeRemainingRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceUiTimeRemainingRemovedListener(List<IUiTimeRemainingRemovedListener> newValue) {
        var index = UiComponentsLookup.UiTimeRemainingRemovedListener;
        var component = (UiTimeRemainingRemovedListenerComponent)CreateComponent(index, typeof(UiTimeRemainingRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes every listener.
    /// </summary>
    public void RemoveUiTimeRemainingRemovedListener() {
        RemoveComponent(UiComponentsLookup.UiTimeRemainingRemovedListener);
    }

    /// <summary>
    /// Appends and republishes; duplicates stay.
    /// </summary>
    public void AddUiTimeRemainingRemovedListener(IUiTimeRemainingRemovedListener value) {
        var list = hasUiTimeRemainingRemovedListener
            ? uiTimeRemainingRemovedListener.value
            : new List<IUiTimeRemainingRemovedListener>();
        list.Add(value);
        ReplaceUiTimeRemainingRemovedListener(list);
    }

    /// <summary>
    /// The getter throws when nothing is attached.
    /// </summary>
    public void RemoveUiTimeRemainingRemovedListener(IUiTimeRemainingRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = uiTimeRemainingRemovedListener.value;
        list.Remove(value);
        // Detached when emptied with the default flag.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiTimeRemainingRemovedListener();
        } else  {
            ReplaceUiTimeRemainingRemovedListener(list);
        }
    }

    /// <summary>
    /// IUiUiHandlerListener list, distinct from UiAnyUiHandlerListener above.
    /// </summary>
    public UiUiHandlerListenerComponent uiUiHandlerListener { get { return (UiUiHandlerListenerComponent)GetComponent(UiComponentsLookup.UiUiHandlerListener); } }
    public bool hasUiUiHandlerListener { get { return HasComponent(UiComponentsLookup.UiUiHandlerListener); } }

    /// <summary>
    /// Stores the caller's list. A second add throws.
    /// </summary>
    public void AddUiUiHandlerListener(List<IUiUiHandlerListener> newValue) {
        var index = UiComponentsLookup.UiUiHandlerListener;
        var component = (UiUiHandlerListenerComponent)CreateComponent(index, typeof(UiUiHandlerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace-or-add around newValue.
    /// </summary>
    public void ReplaceUiUiHandlerListener(List<IUiUiHandlerListener> newValue) {
        var index = UiComponentsLookup.UiUiHandlerListener;
        var component = (UiUiHandlerListenerComponent)CreateComponent(index, typeof(UiUiHandlerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes every listener at once.
    /// </summary>
    public void RemoveUiUiHandlerListener() {
        RemoveComponent(UiComponentsLookup.UiUiHandlerListener);
    }

    /// <summary>
    /// Reuses or creates the list, appends and republishes.
    /// </summary>
    public void AddUiUiHandlerListener(IUiUiHandlerListener value) {
        var list = hasUiUiHandlerListener
            ? uiUiHandlerListener.value
            : new List<IUiUiHandlerListener>();
        list.Add(value);
        ReplaceUiUiHandlerListener(list);
    }

    /// <summary>
    /// Requires the component; an unregistered value changes nothing.
    /// </summary>
    public void RemoveUiUiHandlerListener(IUiUiHandlerListener value, bool removeComponentWhenEmpty = true) {
        var list = uiUiHandlerListener.value;
        list.Remove(value);
        // Removed when empty under the default flag; otherwise republished.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveUiUiHandlerListener();
        } else  {
            ReplaceUiUiHandlerListener(list);
        }
    }

    /// <summary>
    /// UiVfxAssetDelay holds a string in assetPath.
    /// </summary>
    public UiVfxAssetDelayComponent uiVfxAssetDelay { get { return (UiVfxAssetDelayComponent)GetComponent(UiComponentsLookup.UiVfxAssetDelay); } }
    public bool hasUiVfxAssetDelay { get { return HasComponent(UiComponentsLookup.UiVfxAssetDelay); } }

    /// <summary>
    /// Stores newAssetPath as given, null included. Throws if already attached.
    /// </summary>
    public void AddUiVfxAssetDelay(System.String newAssetPath) {
        var index = UiComponentsLookup.UiVfxAssetDelay;
        var component = (UiVfxAssetDelayComponent)CreateComponent(index, typeof(UiVfxAssetDelayComponent));
        component.assetPath = newAssetPath;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the asset path, adding the component if absent.
    /// </summary>
    public void ReplaceUiVfxAssetDelay(System.String newAssetPath) {
        var index = UiComponentsLookup.UiVfxAssetDelay;
        var component = (UiVfxAssetDelayComponent)CreateComponent(index, typeof(UiVfxAssetDelayComponent));
        component.assetPath = newAssetPath;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes UiVfxAssetDelay, which must be present.
    /// </summary>
    public void RemoveUiVfxAssetDelay() {
        RemoveComponent(UiComponentsLookup.UiVfxAssetDelay);
    }

    /// <summary>
    /// Shared fallback instance for the UiVfx flag.
    /// </summary>
    static readonly UiVfxComponent uiVfxComponent = new UiVfxComponent();

    /// <summary>
    /// True attaches UiVfx and false detaches it; writes equal to the current state are skipped.
    /// </summary>
    public bool isUiVfx {
        get { return HasComponent(UiComponentsLookup.UiVfx); }
        set {
            if (value != isUiVfx) {
                var index = UiComponentsLookup.UiVfx;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : uiVfxComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// UiVfxTimeToDestroy holds one float.
    /// </summary>
    public UiVfxTimeToDestroyComponent uiVfxTimeToDestroy { get { return (UiVfxTimeToDestroyComponent)GetComponent(UiComponentsLookup.UiVfxTimeToDestroy); } }
    public bool hasUiVfxTimeToDestroy { get { return HasComponent(UiComponentsLookup.UiVfxTimeToDestroy); } }

    /// <summary>
    /// Adds the value unchecked; negative or zero values are accepted. Throws if present.
    /// </summary>
    public void AddUiVfxTimeToDestroy(System.Single newValue) {
        var index = UiComponentsLookup.UiVfxTimeToDestroy;
        var component = (UiVfxTimeToDestroyComponent)CreateComponent(index, typeof(UiVfxTimeToDestroyComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the value; a replace event fires on each call.
    /// </summary>
    public void ReplaceUiVfxTimeToDestroy(System.Single newValue) {
        var index = UiComponentsLookup.UiVfxTimeToDestroy;
        var component = (UiVfxTimeToDestroyComponent)CreateComponent(index, typeof(UiVfxTimeToDestroyComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes UiVfxTimeToDestroy, which must be present.
    /// </summary>
    public void RemoveUiVfxTimeToDestroy() {
        RemoveComponent(UiComponentsLookup.UiVfxTimeToDestroy);
    }

    /// <summary>
    /// VfxCardType holds a VfxCardType value.
    /// </summary>
    public VfxCardTypeComponent vfxCardType { get { return (VfxCardTypeComponent)GetComponent(UiComponentsLookup.VfxCardType); } }
    public bool hasVfxCardType { get { return HasComponent(UiComponentsLookup.VfxCardType); } }

    /// <summary>
    /// Adds the component with newValue. A second Add throws.
    /// </summary>
    public void AddVfxCardType(VfxCardType newValue) {
        var index = UiComponentsLookup.VfxCardType;
        var component = (VfxCardTypeComponent)CreateComponent(index, typeof(VfxCardTypeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the stored value, adding the component if missing.
    /// </summary>
    public void ReplaceVfxCardType(VfxCardType newValue) {
        var index = UiComponentsLookup.VfxCardType;
        var component = (VfxCardTypeComponent)CreateComponent(index, typeof(VfxCardTypeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes VfxCardType, which must be present.
    /// </summary>
    public void RemoveVfxCardType() {
        RemoveComponent(UiComponentsLookup.VfxCardType);
    }

    /// <summary>
    /// VfxChestType holds a VfxChestType value, separate from VfxCardType.
    /// </summary>
    public VfxChestTypeComponent vfxChestType { get { return (VfxChestTypeComponent)GetComponent(UiComponentsLookup.VfxChestType); } }
    public bool hasVfxChestType { get { return HasComponent(UiComponentsLookup.VfxChestType); } }

    /// <summary>
    /// Adds the chest type. Throws if already attached.
    /// </summary>
    public void AddVfxChestType(VfxChestType newValue) {
        var index = UiComponentsLookup.VfxChestType;
        var component = (VfxChestTypeComponent)CreateComponent(index, typeof(VfxChestTypeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the chest type, or adds the component.
    /// </summary>
    public void ReplaceVfxChestType(VfxChestType newValue) {
        var index = UiComponentsLookup.VfxChestType;
        var component = (VfxChestTypeComponent)CreateComponent(index, typeof(VfxChestTypeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes VfxChestType. It must be present.
    /// </summary>
    public void RemoveVfxChestType() {
        RemoveComponent(UiComponentsLookup.VfxChestType);
    }

    /// <summary>
    /// View holds an IView reference for this entity. Read it only when hasView is true.
    /// </summary>
    public ViewComponent view { get { return (ViewComponent)GetComponent(UiComponentsLookup.View); } }
    public bool hasView { get { return HasComponent(UiComponentsLookup.View); } }

    /// <summary>
    /// Attaches the IView as given, with no null check. Throws if a View is already present.
    /// </summary>
    public void AddView(IView newValue) {
        var index = UiComponentsLookup.View;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps the entity's view reference via replace; the old IView object itself is not touched
    /// here.
    /// </summary>
    public void ReplaceView(IView newValue) {
        var index = UiComponentsLookup.View;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the View component, which must be present. The IView object it referenced is not
    /// touched.
    /// </summary>
    public void RemoveView() {
        RemoveComponent(UiComponentsLookup.View);
    }
}
