/*
 * Holds every component a proposal can carry as numbered slots of an Entitas entity, with a typed
 * wrapper over the base Entity calls for each. Flag components count as present or absent and are
 * toggled through is* setters, which pop a pooled instance or fall back to one shared static
 * instance. Value components get Add, Replace and Remove methods that fill a component from
 * CreateComponent before attaching it, so pooled instances are reused without stale values.
 * Listener components keep a List of callbacks, and the single-listener Add and Remove methods
 * edit that list in place and then go through Replace or Remove so change notifications still
 * fire.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

/// <summary>
/// Implements many capability interfaces, so code written against one of them, for example views or
/// time validation, can use a proposal without knowing this class.
/// </summary>
public sealed class ProposalEntity : Entity, IIntegerDynamic, ITimeValidationRequester, IDestroyableEntity,
    IParentableEntity, IViewableEntity, IActiveEntity, IActualIntegerEntity, IAssetEntity, IAssetLoadedEntity,
    IDestroyedEntity, IIntegerEntity, IIntegerDynamicChangeValueEntity, INewEntity, IParentEntity, IPoolViewEntity,
    ITimeRemainingEntity, ITimeValidationRequestedEntity, ITimeValidationStatusEntity, IViewEntity
{
    /// <summary>
    /// Each constant is the slot one component type occupies. Has, Get, Add, Replace, Remove and
    /// GetComponentPool all address components by this number, so the 31 values from 0 to 30 must
    /// stay distinct and within the entity's component count. They follow the alphabetical order of
    /// the component names, and keeping that order means a new component shifts every later index.
    /// </summary>
    private const int ActiveIndex = 0;
    private const int ActualIntegerIndex = 1;
    private const int AnyPursuitStarsListenerIndex = 2;
    private const int AssetIndex = 3;
    private const int AssetLoadedIndex = 4;
    private const int DestroyedIndex = 5;
    private const int IntegerIndex = 6;
    private const int IntegerDynamicChangeValueIndex = 7;
    private const int NewIndex = 8;
    private const int ParentIndex = 9;
    private const int PersistedIndex = 10;
    private const int PoolViewIndex = 11;
    private const int ProposalActiveListenerIndex = 12;
    private const int ProposalActiveRemovedListenerIndex = 13;
    private const int ProposalAnyActualIntegerListenerIndex = 14;
    private const int ProposalAnyIntegerListenerIndex = 15;
    private const int ProposalIndex = 16;
    private const int ProposalIntegerListenerIndex = 17;
    private const int ProposalLeagueLinkIndex = 18;
    private const int ProposalNewListenerIndex = 19;
    private const int ProposalNewRemovedListenerIndex = 20;
    private const int ProposalParentListenerIndex = 21;
    private const int ProposalTimeRemainingListenerIndex = 22;
    private const int ProposalTimeRemainingRemovedListenerIndex = 23;
    private const int ProposalTimeValidationRequestedRemovedListenerIndex = 24;
    private const int ProposalTimeValidationStatusListenerIndex = 25;
    private const int PursuitStarsIndex = 26;
    private const int TimeRemainingIndex = 27;
    private const int TimeValidationRequestedIndex = 28;
    private const int TimeValidationStatusIndex = 29;
    private const int ViewIndex = 30;

    /// <summary>
    /// Flag components carry no data, so one static instance per flag type can serve every
    /// ProposalEntity. The is* setters use it only when the pool for that index is empty.
    /// </summary>
    private static readonly ActiveComponent activeComponent = new ActiveComponent();
    private static readonly AssetLoadedComponent assetLoadedComponent = new AssetLoadedComponent();
    private static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();
    private static readonly NewComponent newComponent = new NewComponent();
    private static readonly PersistedComponent persistedComponent = new PersistedComponent();
    private static readonly PoolViewComponent poolViewComponent = new PoolViewComponent();
    private static readonly PursuitStarsComponent pursuitStarsComponent = new PursuitStarsComponent();
    private static readonly TimeValidationRequestedComponent timeValidationRequestedComponent = new TimeValidationRequestedComponent();

    public ProposalEntity()
    {
    }

    // Active

    public bool isActive
    {
        // Active has no value of its own: the flag is true exactly when a component sits in slot
        // 0.
        get { return HasComponent(ActiveIndex); }
        set
        {
            // Returning on an unchanged value avoids AddComponent throwing on a duplicate and
            // RemoveComponent throwing on a missing component. It also keeps a no-op assignment
            // from raising change events.
            if (value == isActive)
                return;
            if (value)
            {
                var componentPool = GetComponentPool(ActiveIndex);
                // Entitas pushes removed components back into the per-index pool, so after a
                // removal the next true assignment usually pops that instance rather than the
                // static one.
                var flag = componentPool.Count > 0 ? componentPool.Pop() : activeComponent;
                AddComponent(ActiveIndex, flag);
            }
            else
            {
                // Setting false removes the component, which raises a removal notification and
                // returns the instance to the pool.
                RemoveComponent(ActiveIndex);
            }
        }
    }

    // ActualInteger

    public ActualIntegerComponent actualInteger
    {
        // Entitas GetComponent throws when the slot is empty, so read hasActualInteger first; the
        // same holds for every value getter in this class.
        get { return (ActualIntegerComponent) GetComponent(ActualIntegerIndex); }
    }

    public bool hasActualInteger
    {
        get { return HasComponent(ActualIntegerIndex); }
    }

    public void AddActualInteger(int newValue)
    {
        // CreateComponent may hand back a pooled instance that still holds an earlier value, so
        // value is assigned before the component is attached and observers only see the new
        // number.
        var component = (ActualIntegerComponent) CreateComponent(ActualIntegerIndex, typeof(ActualIntegerComponent));
        component.value = newValue;
        AddComponent(ActualIntegerIndex, component);
    }

    /// <summary>
    /// Unlike Add, Replace works whether or not the slot is filled: on an empty slot it adds,
    /// otherwise it swaps the component and reports a replacement. For example,
    /// ReplaceActualInteger(5) then ReplaceActualInteger(7) leaves 7 with no exception.
    /// </summary>
    public void ReplaceActualInteger(int newValue)
    {
        var component = (ActualIntegerComponent) CreateComponent(ActualIntegerIndex, typeof(ActualIntegerComponent));
        component.value = newValue;
        ReplaceComponent(ActualIntegerIndex, component);
    }

    public void RemoveActualInteger()
    {
        // Throws in Entitas if no ActualInteger is attached; check hasActualInteger when unsure.
        RemoveComponent(ActualIntegerIndex);
    }

    // AnyPursuitStarsListener

    public AnyPursuitStarsListenerComponent anyPursuitStarsListener
    {
        get { return (AnyPursuitStarsListenerComponent) GetComponent(AnyPursuitStarsListenerIndex); }
    }

    public bool hasAnyPursuitStarsListener
    {
        get { return HasComponent(AnyPursuitStarsListenerIndex); }
    }

    /// <summary>
    /// Attaches the caller's list itself, not a copy, so later changes made through the
    /// single-listener methods below are visible to whoever passed the list in.
    /// </summary>
    public void AddAnyPursuitStarsListener(List<IAnyPursuitStarsListener> newValue)
    {
        var component = (AnyPursuitStarsListenerComponent) CreateComponent(AnyPursuitStarsListenerIndex, typeof(AnyPursuitStarsListenerComponent));
        component.value = newValue;
        AddComponent(AnyPursuitStarsListenerIndex, component);
    }

    public void ReplaceAnyPursuitStarsListener(List<IAnyPursuitStarsListener> newValue)
    {
        var component = (AnyPursuitStarsListenerComponent) CreateComponent(AnyPursuitStarsListenerIndex, typeof(AnyPursuitStarsListenerComponent));
        component.value = newValue;
        ReplaceComponent(AnyPursuitStarsListenerIndex, component);
    }

    public void RemoveAnyPursuitStarsListener()
    {
        RemoveComponent(AnyPursuitStarsListenerIndex);
    }

    /// <summary>
    /// Builds on the existing list when there is one. For example, with no component, adding
    /// listener a creates [a] and Replace adds the component. Adding b next appends to that same
    /// list, giving [a, b], and Replace reports it as changed. Nothing stops the same listener
    /// being added twice.
    /// </summary>
    public void AddAnyPursuitStarsListener(IAnyPursuitStarsListener value)
    {
        var listeners = hasAnyPursuitStarsListener
            ? anyPursuitStarsListener.value
            : new List<IAnyPursuitStarsListener>();
        listeners.Add(value);
        ReplaceAnyPursuitStarsListener(listeners);
    }

    /// <summary>
    /// Reads the component first, so calling this with no listener component throws. List.Remove
    /// drops only the first equal entry and ignores absent ones: [a, a] minus a leaves [a]. With
    /// removeComponentWhenEmpty set to false, an empty list stays attached instead of the component
    /// being removed.
    /// </summary>
    public void RemoveAnyPursuitStarsListener(IAnyPursuitStarsListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = anyPursuitStarsListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
            RemoveAnyPursuitStarsListener();
        else
            ReplaceAnyPursuitStarsListener(listeners);
    }

    // Asset

    public AssetComponent asset
    {
        get { return (AssetComponent) GetComponent(AssetIndex); }
    }

    public bool hasAsset
    {
        get { return HasComponent(AssetIndex); }
    }

    /// <summary>
    /// The league link controller calls this for each prefab choice. Entitas AddComponent throws if
    /// an Asset is already attached, so use ReplaceAsset to change an existing name.
    /// </summary>
    public void AddAsset(string newName)
    {
        var component = (AssetComponent) CreateComponent(AssetIndex, typeof(AssetComponent));
        component.name = newName;
        AddComponent(AssetIndex, component);
    }

    public void ReplaceAsset(string newName)
    {
        var component = (AssetComponent) CreateComponent(AssetIndex, typeof(AssetComponent));
        component.name = newName;
        ReplaceComponent(AssetIndex, component);
    }

    public void RemoveAsset()
    {
        RemoveComponent(AssetIndex);
    }

    // AssetLoaded

    public bool isAssetLoaded
    {
        // The league link controller sets this to false before it chooses a new asset.
        get { return HasComponent(AssetLoadedIndex); }
        set
        {
            if (value == isAssetLoaded)
                return;
            if (value)
            {
                var componentPool = GetComponentPool(AssetLoadedIndex);
                var flag = componentPool.Count > 0 ? componentPool.Pop() : assetLoadedComponent;
                AddComponent(AssetLoadedIndex, flag);
            }
            else
            {
                RemoveComponent(AssetLoadedIndex);
            }
        }
    }

    // Destroyed

    public bool isDestroyed
    {
        // This is only a marker: setting it adds or removes a component and does not destroy the
        // entity itself.
        get { return HasComponent(DestroyedIndex); }
        set
        {
            if (value == isDestroyed)
                return;
            if (value)
            {
                var componentPool = GetComponentPool(DestroyedIndex);
                var flag = componentPool.Count > 0 ? componentPool.Pop() : destroyedComponent;
                AddComponent(DestroyedIndex, flag);
            }
            else
            {
                RemoveComponent(DestroyedIndex);
            }
        }
    }

    // Integer

    public IntegerComponent integer
    {
        get { return (IntegerComponent) GetComponent(IntegerIndex); }
    }

    public bool hasInteger
    {
        get { return HasComponent(IntegerIndex); }
    }

    /// <summary>
    /// Integer and ActualInteger are separate slots, 6 and 1, so setting one never changes the
    /// other.
    /// </summary>
    public void AddInteger(int newValue)
    {
        var component = (IntegerComponent) CreateComponent(IntegerIndex, typeof(IntegerComponent));
        component.value = newValue;
        AddComponent(IntegerIndex, component);
    }

    public void ReplaceInteger(int newValue)
    {
        var component = (IntegerComponent) CreateComponent(IntegerIndex, typeof(IntegerComponent));
        component.value = newValue;
        ReplaceComponent(IntegerIndex, component);
    }

    public void RemoveInteger()
    {
        RemoveComponent(IntegerIndex);
    }

    // IntegerDynamicChangeValue

    public IntegerDynamicChangeValueComponent integerDynamicChangeValue
    {
        get { return (IntegerDynamicChangeValueComponent) GetComponent(IntegerDynamicChangeValueIndex); }
    }

    public bool hasIntegerDynamicChangeValue
    {
        get { return HasComponent(IntegerDynamicChangeValueIndex); }
    }

    /// <summary>
    /// All three arguments are written onto the possibly pooled component before it is attached, so
    /// a reused instance cannot keep an old startValue, elapsedTime or totalTime.
    /// </summary>
    public void AddIntegerDynamicChangeValue(int newStartValue, float newElapsedTime, float newTotalTime)
    {
        var component = (IntegerDynamicChangeValueComponent) CreateComponent(IntegerDynamicChangeValueIndex, typeof(IntegerDynamicChangeValueComponent));
        component.startValue = newStartValue;
        component.elapsedTime = newElapsedTime;
        component.totalTime = newTotalTime;
        AddComponent(IntegerDynamicChangeValueIndex, component);
    }

    /// <summary>
    /// A call such as (10, 0.5f, 2f) followed by (10, 1f, 2f) swaps in a freshly created or pooled
    /// component each time rather than editing the current one, and the old instance goes back to
    /// the pool.
    /// </summary>
    public void ReplaceIntegerDynamicChangeValue(int newStartValue, float newElapsedTime, float newTotalTime)
    {
        var component = (IntegerDynamicChangeValueComponent) CreateComponent(IntegerDynamicChangeValueIndex, typeof(IntegerDynamicChangeValueComponent));
        component.startValue = newStartValue;
        component.elapsedTime = newElapsedTime;
        component.totalTime = newTotalTime;
        ReplaceComponent(IntegerDynamicChangeValueIndex, component);
    }

    public void RemoveIntegerDynamicChangeValue()
    {
        RemoveComponent(IntegerDynamicChangeValueIndex);
    }

    // New

    public bool isNew
    {
        // The New flag lives in slot 8. The New and NewRemoved listener lists in slots 19 and 20
        // are separate entries from this flag.
        get { return HasComponent(NewIndex); }
        set
        {
            if (value == isNew)
                return;
            if (value)
            {
                var componentPool = GetComponentPool(NewIndex);
                var flag = componentPool.Count > 0 ? componentPool.Pop() : newComponent;
                AddComponent(NewIndex, flag);
            }
            else
            {
                RemoveComponent(NewIndex);
            }
        }
    }

    // Parent

    public ParentComponent parent
    {
        get { return (ParentComponent) GetComponent(ParentIndex); }
    }

    public bool hasParent
    {
        get { return HasComponent(ParentIndex); }
    }

    /// <summary>
    /// value and worldPositionStays mirror the two arguments of Transform.SetParent. When
    /// worldPositionStays is false, the local position is kept when reparenting, and when it is
    /// true, the world position is kept.
    /// </summary>
    public void AddParent(Transform newValue, bool newWorldPositionStays)
    {
        var component = (ParentComponent) CreateComponent(ParentIndex, typeof(ParentComponent));
        component.value = newValue;
        component.worldPositionStays = newWorldPositionStays;
        AddComponent(ParentIndex, component);
    }

    /// <summary>
    /// Replace is the way to move a proposal that already has a parent, since AddParent throws when
    /// a Parent is present.
    /// </summary>
    public void ReplaceParent(Transform newValue, bool newWorldPositionStays)
    {
        var component = (ParentComponent) CreateComponent(ParentIndex, typeof(ParentComponent));
        component.value = newValue;
        component.worldPositionStays = newWorldPositionStays;
        ReplaceComponent(ParentIndex, component);
    }

    public void RemoveParent()
    {
        RemoveComponent(ParentIndex);
    }

    // Persisted

    public bool isPersisted
    {
        // Like the other flags, this only adds or removes the marker in slot 10.
        get { return HasComponent(PersistedIndex); }
        set
        {
            if (value == isPersisted)
                return;
            if (value)
            {
                var componentPool = GetComponentPool(PersistedIndex);
                var flag = componentPool.Count > 0 ? componentPool.Pop() : persistedComponent;
                AddComponent(PersistedIndex, flag);
            }
            else
            {
                RemoveComponent(PersistedIndex);
            }
        }
    }

    // PoolView

    public bool isPoolView
    {
        // The marker sits in slot 11 and is toggled with the same pooled-or-static rule as the
        // other flags.
        get { return HasComponent(PoolViewIndex); }
        set
        {
            if (value == isPoolView)
                return;
            if (value)
            {
                var componentPool = GetComponentPool(PoolViewIndex);
                var flag = componentPool.Count > 0 ? componentPool.Pop() : poolViewComponent;
                AddComponent(PoolViewIndex, flag);
            }
            else
            {
                RemoveComponent(PoolViewIndex);
            }
        }
    }

    // ProposalActiveListener

    public ProposalActiveListenerComponent proposalActiveListener
    {
        // The getter throws when no active listener is registered, which is why the
        // single-listener add below checks hasProposalActiveListener first.
        get { return (ProposalActiveListenerComponent) GetComponent(ProposalActiveListenerIndex); }
    }

    public bool hasProposalActiveListener
    {
        get { return HasComponent(ProposalActiveListenerIndex); }
    }

    /// <summary>
    /// The list overload uses AddComponent, so it throws when listeners are already attached; use
    /// the single-listener overload to extend an existing list.
    /// </summary>
    public void AddProposalActiveListener(List<IProposalActiveListener> newValue)
    {
        var component = (ProposalActiveListenerComponent) CreateComponent(ProposalActiveListenerIndex, typeof(ProposalActiveListenerComponent));
        component.value = newValue;
        AddComponent(ProposalActiveListenerIndex, component);
    }

    public void ReplaceProposalActiveListener(List<IProposalActiveListener> newValue)
    {
        var component = (ProposalActiveListenerComponent) CreateComponent(ProposalActiveListenerIndex, typeof(ProposalActiveListenerComponent));
        component.value = newValue;
        ReplaceComponent(ProposalActiveListenerIndex, component);
    }

    public void RemoveProposalActiveListener()
    {
        RemoveComponent(ProposalActiveListenerIndex);
    }

    public void AddProposalActiveListener(IProposalActiveListener value)
    {
        var listeners = hasProposalActiveListener
            ? proposalActiveListener.value
            : new List<IProposalActiveListener>();
        listeners.Add(value);
        ReplaceProposalActiveListener(listeners);
    }

    /// <summary>
    /// With the default flag, [a] minus a is empty, so the component is removed and
    /// hasProposalActiveListener turns false. [a, b] minus a leaves [b], and the component is
    /// replaced.
    /// </summary>
    public void RemoveProposalActiveListener(IProposalActiveListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = proposalActiveListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
            RemoveProposalActiveListener();
        else
            ReplaceProposalActiveListener(listeners);
    }

    // ProposalActiveRemovedListener

    public ProposalActiveRemovedListenerComponent proposalActiveRemovedListener
    {
        get { return (ProposalActiveRemovedListenerComponent) GetComponent(ProposalActiveRemovedListenerIndex); }
    }

    public bool hasProposalActiveRemovedListener
    {
        get { return HasComponent(ProposalActiveRemovedListenerIndex); }
    }

    public void AddProposalActiveRemovedListener(List<IProposalActiveRemovedListener> newValue)
    {
        var component = (ProposalActiveRemovedListenerComponent) CreateComponent(ProposalActiveRemovedListenerIndex, typeof(ProposalActiveRemovedListenerComponent));
        component.value = newValue;
        AddComponent(ProposalActiveRemovedListenerIndex, component);
    }

    public void ReplaceProposalActiveRemovedListener(List<IProposalActiveRemovedListener> newValue)
    {
        var component = (ProposalActiveRemovedListenerComponent) CreateComponent(ProposalActiveRemovedListenerIndex, typeof(ProposalActiveRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(ProposalActiveRemovedListenerIndex, component);
    }

    public void RemoveProposalActiveRemovedListener()
    {
        RemoveComponent(ProposalActiveRemovedListenerIndex);
    }

    /// <summary>
    /// This list in slot 13 is kept apart from the active listeners in slot 12, so adding here does
    /// not register for the other.
    /// </summary>
    public void AddProposalActiveRemovedListener(IProposalActiveRemovedListener value)
    {
        var listeners = hasProposalActiveRemovedListener
            ? proposalActiveRemovedListener.value
            : new List<IProposalActiveRemovedListener>();
        listeners.Add(value);
        ReplaceProposalActiveRemovedListener(listeners);
    }

    /// <summary>
    /// A listener that is not in the list is ignored by List.Remove, but the component is still
    /// replaced with the unchanged list, or removed if the list is empty and the flag is true.
    /// </summary>
    public void RemoveProposalActiveRemovedListener(IProposalActiveRemovedListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = proposalActiveRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
            RemoveProposalActiveRemovedListener();
        else
            ReplaceProposalActiveRemovedListener(listeners);
    }

    // ProposalAnyActualIntegerListener

    public ProposalAnyActualIntegerListenerComponent proposalAnyActualIntegerListener
    {
        get { return (ProposalAnyActualIntegerListenerComponent) GetComponent(ProposalAnyActualIntegerListenerIndex); }
    }

    public bool hasProposalAnyActualIntegerListener
    {
        get { return HasComponent(ProposalAnyActualIntegerListenerIndex); }
    }

    public void AddProposalAnyActualIntegerListener(List<IProposalAnyActualIntegerListener> newValue)
    {
        var component = (ProposalAnyActualIntegerListenerComponent) CreateComponent(ProposalAnyActualIntegerListenerIndex, typeof(ProposalAnyActualIntegerListenerComponent));
        component.value = newValue;
        AddComponent(ProposalAnyActualIntegerListenerIndex, component);
    }

    public void ReplaceProposalAnyActualIntegerListener(List<IProposalAnyActualIntegerListener> newValue)
    {
        var component = (ProposalAnyActualIntegerListenerComponent) CreateComponent(ProposalAnyActualIntegerListenerIndex, typeof(ProposalAnyActualIntegerListenerComponent));
        component.value = newValue;
        ReplaceComponent(ProposalAnyActualIntegerListenerIndex, component);
    }

    public void RemoveProposalAnyActualIntegerListener()
    {
        RemoveComponent(ProposalAnyActualIntegerListenerIndex);
    }

    /// <summary>
    /// The list is edited in place and no copy is made, so code that kept a reference to this list
    /// from an earlier read also sees the new listener.
    /// </summary>
    public void AddProposalAnyActualIntegerListener(IProposalAnyActualIntegerListener value)
    {
        var listeners = hasProposalAnyActualIntegerListener
            ? proposalAnyActualIntegerListener.value
            : new List<IProposalAnyActualIntegerListener>();
        listeners.Add(value);
        ReplaceProposalAnyActualIntegerListener(listeners);
    }

    /// <summary>
    /// Matching uses the list's default equality check, so the instance passed must equal the one
    /// registered, normally the same object.
    /// </summary>
    public void RemoveProposalAnyActualIntegerListener(IProposalAnyActualIntegerListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = proposalAnyActualIntegerListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
            RemoveProposalAnyActualIntegerListener();
        else
            ReplaceProposalAnyActualIntegerListener(listeners);
    }

    // ProposalAnyIntegerListener

    public ProposalAnyIntegerListenerComponent proposalAnyIntegerListener
    {
        get { return (ProposalAnyIntegerListenerComponent) GetComponent(ProposalAnyIntegerListenerIndex); }
    }

    public bool hasProposalAnyIntegerListener
    {
        get { return HasComponent(ProposalAnyIntegerListenerIndex); }
    }

    public void AddProposalAnyIntegerListener(List<IProposalAnyIntegerListener> newValue)
    {
        var component = (ProposalAnyIntegerListenerComponent) CreateComponent(ProposalAnyIntegerListenerIndex, typeof(ProposalAnyIntegerListenerComponent));
        component.value = newValue;
        AddComponent(ProposalAnyIntegerListenerIndex, component);
    }

    public void ReplaceProposalAnyIntegerListener(List<IProposalAnyIntegerListener> newValue)
    {
        var component = (ProposalAnyIntegerListenerComponent) CreateComponent(ProposalAnyIntegerListenerIndex, typeof(ProposalAnyIntegerListenerComponent));
        component.value = newValue;
        ReplaceComponent(ProposalAnyIntegerListenerIndex, component);
    }

    public void RemoveProposalAnyIntegerListener()
    {
        RemoveComponent(ProposalAnyIntegerListenerIndex);
    }

    /// <summary>
    /// Each call goes through Replace even when the list object is unchanged. Registering three
    /// listeners one by one therefore produces three notifications: the first as an add if no
    /// component existed, the next two as replacements.
    /// </summary>
    public void AddProposalAnyIntegerListener(IProposalAnyIntegerListener value)
    {
        var listeners = hasProposalAnyIntegerListener
            ? proposalAnyIntegerListener.value
            : new List<IProposalAnyIntegerListener>();
        listeners.Add(value);
        ReplaceProposalAnyIntegerListener(listeners);
    }

    /// <summary>
    /// Passing removeComponentWhenEmpty as false keeps an empty component attached, so
    /// hasProposalAnyIntegerListener stays true with zero listeners.
    /// </summary>
    public void RemoveProposalAnyIntegerListener(IProposalAnyIntegerListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = proposalAnyIntegerListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
            RemoveProposalAnyIntegerListener();
        else
            ReplaceProposalAnyIntegerListener(listeners);
    }

    // Proposal

    public ProposalComponent proposal
    {
        // The value is of the nested ProposalComponent.Type, which is a different type from the
        // ProposalType carried by the league link.
        get { return (ProposalComponent) GetComponent(ProposalIndex); }
    }

    public bool hasProposal
    {
        get { return HasComponent(ProposalIndex); }
    }

    /// <summary>
    /// AddProposal throws if a kind is already set, so switch kinds with ReplaceProposal.
    /// </summary>
    public void AddProposal(ProposalComponent.Type newValue)
    {
        var component = (ProposalComponent) CreateComponent(ProposalIndex, typeof(ProposalComponent));
        component.value = newValue;
        AddComponent(ProposalIndex, component);
    }

    public void ReplaceProposal(ProposalComponent.Type newValue)
    {
        var component = (ProposalComponent) CreateComponent(ProposalIndex, typeof(ProposalComponent));
        component.value = newValue;
        ReplaceComponent(ProposalIndex, component);
    }

    public void RemoveProposal()
    {
        RemoveComponent(ProposalIndex);
    }

    // ProposalIntegerListener

    public ProposalIntegerListenerComponent proposalIntegerListener
    {
        get { return (ProposalIntegerListenerComponent) GetComponent(ProposalIntegerListenerIndex); }
    }

    public bool hasProposalIntegerListener
    {
        get { return HasComponent(ProposalIntegerListenerIndex); }
    }

    public void AddProposalIntegerListener(List<IProposalIntegerListener> newValue)
    {
        var component = (ProposalIntegerListenerComponent) CreateComponent(ProposalIntegerListenerIndex, typeof(ProposalIntegerListenerComponent));
        component.value = newValue;
        AddComponent(ProposalIntegerListenerIndex, component);
    }

    public void ReplaceProposalIntegerListener(List<IProposalIntegerListener> newValue)
    {
        var component = (ProposalIntegerListenerComponent) CreateComponent(ProposalIntegerListenerIndex, typeof(ProposalIntegerListenerComponent));
        component.value = newValue;
        ReplaceComponent(ProposalIntegerListenerIndex, component);
    }

    public void RemoveProposalIntegerListener()
    {
        RemoveComponent(ProposalIntegerListenerIndex);
    }

    /// <summary>
    /// Integer listeners sit in slot 17, apart from the any-integer listeners in slot 15, so each
    /// kind needs its own registration.
    /// </summary>
    public void AddProposalIntegerListener(IProposalIntegerListener value)
    {
        var listeners = hasProposalIntegerListener
            ? proposalIntegerListener.value
            : new List<IProposalIntegerListener>();
        listeners.Add(value);
        ReplaceProposalIntegerListener(listeners);
    }

    /// <summary>
    /// The listener component must exist before removal; guard with hasProposalIntegerListener when
    /// teardown order is not certain.
    /// </summary>
    public void RemoveProposalIntegerListener(IProposalIntegerListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = proposalIntegerListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
            RemoveProposalIntegerListener();
        else
            ReplaceProposalIntegerListener(listeners);
    }

    // ProposalLeagueLink

    public ProposalLeagueLinkComponent proposalLeagueLink
    {
        get { return (ProposalLeagueLinkComponent) GetComponent(ProposalLeagueLinkIndex); }
    }

    public bool hasProposalLeagueLink
    {
        get { return HasComponent(ProposalLeagueLinkIndex); }
    }

    /// <summary>
    /// The stored LeagueLink carries the ProposalType and MatchType that the league link controller
    /// switches on to pick a prefab. Attaching one throws if a link is already present.
    /// </summary>
    public void AddProposalLeagueLink(LeagueLink newValue)
    {
        var component = (ProposalLeagueLinkComponent) CreateComponent(ProposalLeagueLinkIndex, typeof(ProposalLeagueLinkComponent));
        component.value = newValue;
        AddComponent(ProposalLeagueLinkIndex, component);
    }

    public void ReplaceProposalLeagueLink(LeagueLink newValue)
    {
        var component = (ProposalLeagueLinkComponent) CreateComponent(ProposalLeagueLinkIndex, typeof(ProposalLeagueLinkComponent));
        component.value = newValue;
        ReplaceComponent(ProposalLeagueLinkIndex, component);
    }

    public void RemoveProposalLeagueLink()
    {
        RemoveComponent(ProposalLeagueLinkIndex);
    }

    // ProposalNewListener

    public ProposalNewListenerComponent proposalNewListener
    {
        get { return (ProposalNewListenerComponent) GetComponent(ProposalNewListenerIndex); }
    }

    public bool hasProposalNewListener
    {
        get { return HasComponent(ProposalNewListenerIndex); }
    }

    public void AddProposalNewListener(List<IProposalNewListener> newValue)
    {
        var component = (ProposalNewListenerComponent) CreateComponent(ProposalNewListenerIndex, typeof(ProposalNewListenerComponent));
        component.value = newValue;
        AddComponent(ProposalNewListenerIndex, component);
    }

    public void ReplaceProposalNewListener(List<IProposalNewListener> newValue)
    {
        var component = (ProposalNewListenerComponent) CreateComponent(ProposalNewListenerIndex, typeof(ProposalNewListenerComponent));
        component.value = newValue;
        ReplaceComponent(ProposalNewListenerIndex, component);
    }

    public void RemoveProposalNewListener()
    {
        RemoveComponent(ProposalNewListenerIndex);
    }

    /// <summary>
    /// New listeners in slot 19 and new-removed listeners in slot 20 are separate lists, so a
    /// listener that wants both events registers twice.
    /// </summary>
    public void AddProposalNewListener(IProposalNewListener value)
    {
        var listeners = hasProposalNewListener
            ? proposalNewListener.value
            : new List<IProposalNewListener>();
        listeners.Add(value);
        ReplaceProposalNewListener(listeners);
    }

    public void RemoveProposalNewListener(IProposalNewListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = proposalNewListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
            RemoveProposalNewListener();
        else
            ReplaceProposalNewListener(listeners);
    }

    // ProposalNewRemovedListener

    public ProposalNewRemovedListenerComponent proposalNewRemovedListener
    {
        get { return (ProposalNewRemovedListenerComponent) GetComponent(ProposalNewRemovedListenerIndex); }
    }

    public bool hasProposalNewRemovedListener
    {
        get { return HasComponent(ProposalNewRemovedListenerIndex); }
    }

    public void AddProposalNewRemovedListener(List<IProposalNewRemovedListener> newValue)
    {
        var component = (ProposalNewRemovedListenerComponent) CreateComponent(ProposalNewRemovedListenerIndex, typeof(ProposalNewRemovedListenerComponent));
        component.value = newValue;
        AddComponent(ProposalNewRemovedListenerIndex, component);
    }

    public void ReplaceProposalNewRemovedListener(List<IProposalNewRemovedListener> newValue)
    {
        var component = (ProposalNewRemovedListenerComponent) CreateComponent(ProposalNewRemovedListenerIndex, typeof(ProposalNewRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(ProposalNewRemovedListenerIndex, component);
    }

    public void RemoveProposalNewRemovedListener()
    {
        RemoveComponent(ProposalNewRemovedListenerIndex);
    }

    public void AddProposalNewRemovedListener(IProposalNewRemovedListener value)
    {
        var listeners = hasProposalNewRemovedListener
            ? proposalNewRemovedListener.value
            : new List<IProposalNewRemovedListener>();
        listeners.Add(value);
        ReplaceProposalNewRemovedListener(listeners);
    }

    public void RemoveProposalNewRemovedListener(IProposalNewRemovedListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = proposalNewRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
            RemoveProposalNewRemovedListener();
        else
            ReplaceProposalNewRemovedListener(listeners);
    }

    // ProposalParentListener

    public ProposalParentListenerComponent proposalParentListener
    {
        get { return (ProposalParentListenerComponent) GetComponent(ProposalParentListenerIndex); }
    }

    public bool hasProposalParentListener
    {
        get { return HasComponent(ProposalParentListenerIndex); }
    }

    public void AddProposalParentListener(List<IProposalParentListener> newValue)
    {
        var component = (ProposalParentListenerComponent) CreateComponent(ProposalParentListenerIndex, typeof(ProposalParentListenerComponent));
        component.value = newValue;
        AddComponent(ProposalParentListenerIndex, component);
    }

    public void ReplaceProposalParentListener(List<IProposalParentListener> newValue)
    {
        var component = (ProposalParentListenerComponent) CreateComponent(ProposalParentListenerIndex, typeof(ProposalParentListenerComponent));
        component.value = newValue;
        ReplaceComponent(ProposalParentListenerIndex, component);
    }

    public void RemoveProposalParentListener()
    {
        RemoveComponent(ProposalParentListenerIndex);
    }

    /// <summary>
    /// Parent listeners are kept in slot 21, apart from the Parent value in slot 9; changing the
    /// parent does not touch this list.
    /// </summary>
    public void AddProposalParentListener(IProposalParentListener value)
    {
        var listeners = hasProposalParentListener
            ? proposalParentListener.value
            : new List<IProposalParentListener>();
        listeners.Add(value);
        ReplaceProposalParentListener(listeners);
    }

    public void RemoveProposalParentListener(IProposalParentListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = proposalParentListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
            RemoveProposalParentListener();
        else
            ReplaceProposalParentListener(listeners);
    }

    // ProposalTimeRemainingListener

    public ProposalTimeRemainingListenerComponent proposalTimeRemainingListener
    {
        get { return (ProposalTimeRemainingListenerComponent) GetComponent(ProposalTimeRemainingListenerIndex); }
    }

    public bool hasProposalTimeRemainingListener
    {
        get { return HasComponent(ProposalTimeRemainingListenerIndex); }
    }

    public void AddProposalTimeRemainingListener(List<IProposalTimeRemainingListener> newValue)
    {
        var component = (ProposalTimeRemainingListenerComponent) CreateComponent(ProposalTimeRemainingListenerIndex, typeof(ProposalTimeRemainingListenerComponent));
        component.value = newValue;
        AddComponent(ProposalTimeRemainingListenerIndex, component);
    }

    public void ReplaceProposalTimeRemainingListener(List<IProposalTimeRemainingListener> newValue)
    {
        var component = (ProposalTimeRemainingListenerComponent) CreateComponent(ProposalTimeRemainingListenerIndex, typeof(ProposalTimeRemainingListenerComponent));
        component.value = newValue;
        ReplaceComponent(ProposalTimeRemainingListenerIndex, component);
    }

    public void RemoveProposalTimeRemainingListener()
    {
        RemoveComponent(ProposalTimeRemainingListenerIndex);
    }

    /// <summary>
    /// Registering the same listener twice stores it twice, and one
    /// RemoveProposalTimeRemainingListener call then takes out only one copy.
    /// </summary>
    public void AddProposalTimeRemainingListener(IProposalTimeRemainingListener value)
    {
        var listeners = hasProposalTimeRemainingListener
            ? proposalTimeRemainingListener.value
            : new List<IProposalTimeRemainingListener>();
        listeners.Add(value);
        ReplaceProposalTimeRemainingListener(listeners);
    }

    public void RemoveProposalTimeRemainingListener(IProposalTimeRemainingListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = proposalTimeRemainingListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
            RemoveProposalTimeRemainingListener();
        else
            ReplaceProposalTimeRemainingListener(listeners);
    }

    // ProposalTimeRemainingRemovedListener

    public ProposalTimeRemainingRemovedListenerComponent proposalTimeRemainingRemovedListener
    {
        // These removed-listeners in slot 23 form a list of their own, apart from the time
        // remaining listeners in slot 22.
        get { return (ProposalTimeRemainingRemovedListenerComponent) GetComponent(ProposalTimeRemainingRemovedListenerIndex); }
    }

    public bool hasProposalTimeRemainingRemovedListener
    {
        get { return HasComponent(ProposalTimeRemainingRemovedListenerIndex); }
    }

    public void AddProposalTimeRemainingRemovedListener(List<IProposalTimeRemainingRemovedListener> newValue)
    {
        var component = (ProposalTimeRemainingRemovedListenerComponent) CreateComponent(ProposalTimeRemainingRemovedListenerIndex, typeof(ProposalTimeRemainingRemovedListenerComponent));
        component.value = newValue;
        AddComponent(ProposalTimeRemainingRemovedListenerIndex, component);
    }

    public void ReplaceProposalTimeRemainingRemovedListener(List<IProposalTimeRemainingRemovedListener> newValue)
    {
        var component = (ProposalTimeRemainingRemovedListenerComponent) CreateComponent(ProposalTimeRemainingRemovedListenerIndex, typeof(ProposalTimeRemainingRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(ProposalTimeRemainingRemovedListenerIndex, component);
    }

    public void RemoveProposalTimeRemainingRemovedListener()
    {
        RemoveComponent(ProposalTimeRemainingRemovedListenerIndex);
    }

    public void AddProposalTimeRemainingRemovedListener(IProposalTimeRemainingRemovedListener value)
    {
        var listeners = hasProposalTimeRemainingRemovedListener
            ? proposalTimeRemainingRemovedListener.value
            : new List<IProposalTimeRemainingRemovedListener>();
        listeners.Add(value);
        ReplaceProposalTimeRemainingRemovedListener(listeners);
    }

    public void RemoveProposalTimeRemainingRemovedListener(IProposalTimeRemainingRemovedListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = proposalTimeRemainingRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
            RemoveProposalTimeRemainingRemovedListener();
        else
            ReplaceProposalTimeRemainingRemovedListener(listeners);
    }

    // ProposalTimeValidationRequestedRemovedListener

    public ProposalTimeValidationRequestedRemovedListenerComponent proposalTimeValidationRequestedRemovedListener
    {
        get { return (ProposalTimeValidationRequestedRemovedListenerComponent) GetComponent(ProposalTimeValidationRequestedRemovedListenerIndex); }
    }

    public bool hasProposalTimeValidationRequestedRemovedListener
    {
        get { return HasComponent(ProposalTimeValidationRequestedRemovedListenerIndex); }
    }

    public void AddProposalTimeValidationRequestedRemovedListener(List<IProposalTimeValidationRequestedRemovedListener> newValue)
    {
        var component = (ProposalTimeValidationRequestedRemovedListenerComponent) CreateComponent(ProposalTimeValidationRequestedRemovedListenerIndex, typeof(ProposalTimeValidationRequestedRemovedListenerComponent));
        component.value = newValue;
        AddComponent(ProposalTimeValidationRequestedRemovedListenerIndex, component);
    }

    public void ReplaceProposalTimeValidationRequestedRemovedListener(List<IProposalTimeValidationRequestedRemovedListener> newValue)
    {
        var component = (ProposalTimeValidationRequestedRemovedListenerComponent) CreateComponent(ProposalTimeValidationRequestedRemovedListenerIndex, typeof(ProposalTimeValidationRequestedRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(ProposalTimeValidationRequestedRemovedListenerIndex, component);
    }

    public void RemoveProposalTimeValidationRequestedRemovedListener()
    {
        RemoveComponent(ProposalTimeValidationRequestedRemovedListenerIndex);
    }

    /// <summary>
    /// This list in slot 24 is the only time-validation-requested listener kind held here; there is
    /// no separate list for the added case.
    /// </summary>
    public void AddProposalTimeValidationRequestedRemovedListener(IProposalTimeValidationRequestedRemovedListener value)
    {
        var listeners = hasProposalTimeValidationRequestedRemovedListener
            ? proposalTimeValidationRequestedRemovedListener.value
            : new List<IProposalTimeValidationRequestedRemovedListener>();
        listeners.Add(value);
        ReplaceProposalTimeValidationRequestedRemovedListener(listeners);
    }

    public void RemoveProposalTimeValidationRequestedRemovedListener(IProposalTimeValidationRequestedRemovedListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = proposalTimeValidationRequestedRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
            RemoveProposalTimeValidationRequestedRemovedListener();
        else
            ReplaceProposalTimeValidationRequestedRemovedListener(listeners);
    }

    // ProposalTimeValidationStatusListener

    public ProposalTimeValidationStatusListenerComponent proposalTimeValidationStatusListener
    {
        get { return (ProposalTimeValidationStatusListenerComponent) GetComponent(ProposalTimeValidationStatusListenerIndex); }
    }

    public bool hasProposalTimeValidationStatusListener
    {
        get { return HasComponent(ProposalTimeValidationStatusListenerIndex); }
    }

    public void AddProposalTimeValidationStatusListener(List<IProposalTimeValidationStatusListener> newValue)
    {
        var component = (ProposalTimeValidationStatusListenerComponent) CreateComponent(ProposalTimeValidationStatusListenerIndex, typeof(ProposalTimeValidationStatusListenerComponent));
        component.value = newValue;
        AddComponent(ProposalTimeValidationStatusListenerIndex, component);
    }

    public void ReplaceProposalTimeValidationStatusListener(List<IProposalTimeValidationStatusListener> newValue)
    {
        var component = (ProposalTimeValidationStatusListenerComponent) CreateComponent(ProposalTimeValidationStatusListenerIndex, typeof(ProposalTimeValidationStatusListenerComponent));
        component.value = newValue;
        ReplaceComponent(ProposalTimeValidationStatusListenerIndex, component);
    }

    public void RemoveProposalTimeValidationStatusListener()
    {
        RemoveComponent(ProposalTimeValidationStatusListenerIndex);
    }

    /// <summary>
    /// Status listeners live in slot 25 while the status value is in slot 29, so adding a listener
    /// does not need a status to exist.
    /// </summary>
    public void AddProposalTimeValidationStatusListener(IProposalTimeValidationStatusListener value)
    {
        var listeners = hasProposalTimeValidationStatusListener
            ? proposalTimeValidationStatusListener.value
            : new List<IProposalTimeValidationStatusListener>();
        listeners.Add(value);
        ReplaceProposalTimeValidationStatusListener(listeners);
    }

    public void RemoveProposalTimeValidationStatusListener(IProposalTimeValidationStatusListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = proposalTimeValidationStatusListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
            RemoveProposalTimeValidationStatusListener();
        else
            ReplaceProposalTimeValidationStatusListener(listeners);
    }

    // PursuitStars

    public bool isPursuitStars
    {
        // The league link controller sets this for PursuitStars proposals in place of adding an
        // asset.
        get { return HasComponent(PursuitStarsIndex); }
        set
        {
            if (value == isPursuitStars)
                return;
            if (value)
            {
                var componentPool = GetComponentPool(PursuitStarsIndex);
                var flag = componentPool.Count > 0 ? componentPool.Pop() : pursuitStarsComponent;
                AddComponent(PursuitStarsIndex, flag);
            }
            else
            {
                RemoveComponent(PursuitStarsIndex);
            }
        }
    }

    // TimeRemaining

    public TimeRemainingComponent timeRemaining
    {
        get { return (TimeRemainingComponent) GetComponent(TimeRemainingIndex); }
    }

    public bool hasTimeRemaining
    {
        get { return HasComponent(TimeRemainingIndex); }
    }

    /// <summary>
    /// The league link controller removes this component when it handles a new link, so afterwards
    /// AddTimeRemaining can attach a fresh value without throwing.
    /// </summary>
    public void AddTimeRemaining(float newValue)
    {
        var component = (TimeRemainingComponent) CreateComponent(TimeRemainingIndex, typeof(TimeRemainingComponent));
        component.value = newValue;
        AddComponent(TimeRemainingIndex, component);
    }

    public void ReplaceTimeRemaining(float newValue)
    {
        var component = (TimeRemainingComponent) CreateComponent(TimeRemainingIndex, typeof(TimeRemainingComponent));
        component.value = newValue;
        ReplaceComponent(TimeRemainingIndex, component);
    }

    /// <summary>
    /// Throws if no TimeRemaining is attached.
    /// </summary>
    public void RemoveTimeRemaining()
    {
        RemoveComponent(TimeRemainingIndex);
    }

    // TimeValidationRequested

    public bool isTimeValidationRequested
    {
        // The time validation status controller sets this to true when the status is less and to
        // false when it is equal, and the league link controller clears it.
        get { return HasComponent(TimeValidationRequestedIndex); }
        set
        {
            if (value == isTimeValidationRequested)
                return;
            if (value)
            {
                var componentPool = GetComponentPool(TimeValidationRequestedIndex);
                var flag = componentPool.Count > 0 ? componentPool.Pop() : timeValidationRequestedComponent;
                AddComponent(TimeValidationRequestedIndex, flag);
            }
            else
            {
                RemoveComponent(TimeValidationRequestedIndex);
            }
        }
    }

    // TimeValidationStatus

    public TimeValidationStatusComponent timeValidationStatus
    {
        get { return (TimeValidationStatusComponent) GetComponent(TimeValidationStatusIndex); }
    }

    public bool hasTimeValidationStatus
    {
        get { return HasComponent(TimeValidationStatusIndex); }
    }

    /// <summary>
    /// The status value sits in slot 29, separate from the requested flag in slot 28, so setting a
    /// status does not itself set isTimeValidationRequested.
    /// </summary>
    public void AddTimeValidationStatus(TimeValidationStatus newValue)
    {
        var component = (TimeValidationStatusComponent) CreateComponent(TimeValidationStatusIndex, typeof(TimeValidationStatusComponent));
        component.value = newValue;
        AddComponent(TimeValidationStatusIndex, component);
    }

    public void ReplaceTimeValidationStatus(TimeValidationStatus newValue)
    {
        var component = (TimeValidationStatusComponent) CreateComponent(TimeValidationStatusIndex, typeof(TimeValidationStatusComponent));
        component.value = newValue;
        ReplaceComponent(TimeValidationStatusIndex, component);
    }

    public void RemoveTimeValidationStatus()
    {
        RemoveComponent(TimeValidationStatusIndex);
    }

    // View

    public ViewComponent view
    {
        // The controllers read view.value for the transform, the active state and attached
        // scripts. Where the view may be absent they check hasView first, since this getter throws
        // without it.
        get { return (ViewComponent) GetComponent(ViewIndex); }
    }

    public bool hasView
    {
        get { return HasComponent(ViewIndex); }
    }

    /// <summary>
    /// The value is written before attaching, so a pooled ViewComponent never exposes an earlier
    /// view.
    /// </summary>
    public void AddView(IView newValue)
    {
        var component = (ViewComponent) CreateComponent(ViewIndex, typeof(ViewComponent));
        component.value = newValue;
        AddComponent(ViewIndex, component);
    }

    public void ReplaceView(IView newValue)
    {
        var component = (ViewComponent) CreateComponent(ViewIndex, typeof(ViewComponent));
        component.value = newValue;
        ReplaceComponent(ViewIndex, component);
    }

    /// <summary>
    /// Removing the view makes the time and integer controllers skip their updates, since both
    /// check hasView.
    /// </summary>
    public void RemoveView()
    {
        RemoveComponent(ViewIndex);
    }
}
