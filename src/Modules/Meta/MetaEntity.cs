/*
 * Typed accessors over the Entitas Entity base class, where each component kind lives in a fixed
 * integer slot and each accessor turns that slot into HasComponent, GetComponent, AddComponent,
 * ReplaceComponent or RemoveComponent calls. Components that carry data follow one path:
 * CreateComponent supplies an instance for the slot, the wrapper copies its arguments into the
 * instance's fields, and then it either adds the instance or replaces the current one. Components
 * without data appear as bool properties that add or remove the component only when the value
 * changes, taking a pooled instance or a single static one. Listener components hold a List of
 * callback objects, and the single-item Add and Remove overloads edit that list in place and push
 * it back through Replace so observers are notified again. Apart from the static flag instances,
 * all state sits in the base entity's slots, not in fields of this class.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;


/// <summary>
/// Sealed, so no subclass can override or extend these accessors. The Entitas Entity base holds the
/// component array and raises the added, replaced and removed events that every wrapper below
/// triggers.
/// </summary>
public sealed class MetaEntity : Entity, IAdsEntity, IIntegerDynamic, ITimeValidationRequester, IDestroyableEntity, IParentableEntity, IViewableEntity, IActiveEntity, IActualIntegerEntity, IAdsRequestedEntity, IAdsResultEntity, IAssetEntity, IAssetLoadedEntity, IDestroyedEntity, IIntegerEntity, IIntegerDynamicChangeValueEntity, ILeagueEntity, INewEntity, IParentEntity, IPoolViewEntity, IReplacedEntity, ISiblingIndexEntity, ITimeRemainingEntity, ITimeValidationRequestedEntity, ITimeValidationStatusEntity, IUiHandlerEntity, IViewEntity
{
    /// <summary>
    /// Each constant is the slot index passed to the base Entity calls for one component kind. The
    /// values run from 0 to 64 with no gaps and no duplicates. If two kinds shared a number, their
    /// accessors would read and overwrite the same slot. As private consts they can only be used
    /// inside this class.
    /// </summary>
    const int ActiveComponentId = 0;
    const int ActualIntegerComponentId = 1;
    const int AdsRequestedComponentId = 2;
    const int AdsResultComponentId = 3;
    /// <summary>
    /// Slots 4 to 12 hold components whose payload is a list of callback objects. Each such slot
    /// gets a whole-list Add, Replace and Remove trio, plus single-item overloads that edit the
    /// held list.
    /// </summary>
    const int AnyChestStateListenerComponentId = 4;
    const int AnyCoinsListenerComponentId = 5;
    const int AnyGearsListenerComponentId = 6;
    const int AnyGemsListenerComponentId = 7;
    const int AnyMusicListenerComponentId = 8;
    const int AnyNotificationListenerComponentId = 9;
    const int AnySoundsListenerComponentId = 10;
    const int AnyStartOpenChestListenerComponentId = 11;
    const int AnyVibrationListenerComponentId = 12;
    const int AssetComponentId = 13;
    const int AssetLoadedComponentId = 14;
    const int ChestBoostPopupForcedComponentId = 15;
    const int ChestHangarStateComponentId = 16;
    const int ChestHangarStateListenerComponentId = 17;
    const int ChestsGiveInfoComponentId = 18;
    const int ChestStateComponentId = 19;
    const int CoinsComponentId = 20;
    /// <summary>
    /// Slots 30 to 45 use the same list-of-listeners layout as slots 4 to 12, each with its own
    /// listener interface type.
    /// </summary>
    const int CurrencyAnalyticsEarnComponentId = 21;
    const int CurrencyAnalyticsSpendComponentId = 22;
    const int DestroyedComponentId = 23;
    const int GearsComponentId = 24;
    const int GemsComponentId = 25;
    const int IntegerComponentId = 26;
    const int IntegerDynamicChangeValueComponentId = 27;
    const int InternetAvailableComponentId = 28;
    const int LeagueComponentId = 29;
    const int MetaActiveListenerComponentId = 30;
    const int MetaActiveRemovedListenerComponentId = 31;
    const int MetaAdsResultListenerComponentId = 32;
    const int MetaAnyActualIntegerListenerComponentId = 33;
    const int MetaAnyIntegerListenerComponentId = 34;
    const int MetaAnyUiHandlerListenerComponentId = 35;
    const int MetaIntegerListenerComponentId = 36;
    const int MetaNewListenerComponentId = 37;
    const int MetaNewRemovedListenerComponentId = 38;
    const int MetaParentListenerComponentId = 39;
    const int MetaSiblingIndexListenerComponentId = 40;
    const int MetaTimeRemainingListenerComponentId = 41;
    const int MetaTimeRemainingRemovedListenerComponentId = 42;
    const int MetaTimeValidationRequestedRemovedListenerComponentId = 43;
    const int MetaTimeValidationStatusListenerComponentId = 44;
    const int MetaUiHandlerListenerComponentId = 45;
    const int MusicComponentId = 46;
    const int NewComponentId = 47;
    const int NotificationComponentId = 48;
    const int OpeningChestComponentId = 49;
    const int ParentComponentId = 50;
    const int PoolViewComponentId = 51;
    const int RankComponentId = 52;
    const int ReplacedComponentId = 53;
    const int ResultScreenChestComponentId = 54;
    const int SettingsTypeComponentId = 55;
    const int SiblingIndexComponentId = 56;
    const int SoundsComponentId = 57;
    const int StartOpenChestComponentId = 58;
    const int TimeRemainingComponentId = 59;
    const int TimeValidationRequestedComponentId = 60;
    const int TimeValidationStatusComponentId = 61;
    const int UiHandlerComponentId = 62;
    const int VibrationComponentId = 63;
    /// <summary>
    /// This is the highest index used here, so the base entity needs at least 65 slots (0 to 64).
    /// Otherwise the accessors for the upper kinds index past its component array.
    /// </summary>
    const int ViewComponentId = 64;

    /// <summary>
    /// Flag view of slot 0: it reads true while the component is present and false while it is
    /// absent. Reading never throws. Writing calls into the base entity only when the requested
    /// value differs from the current one.
    /// </summary>
    public bool isActive
    {
        // The flag's value is just whether the slot is filled. Nothing on ActiveComponent is read
        // or written here.
        get => HasComponent(ActiveComponentId);
        set
        {
            // This early exit on no change matters. Without it, setting true twice would reach
            // AddComponent, which Entitas rejects with an exception for an occupied slot. Setting
            // false on an empty slot would reach RemoveComponent, which rejects a missing
            // component.
            if (value != isActive)
            {
                var index = ActiveComponentId;
                
                if (value)
                {
                    // GetComponentPool returns the stack Entitas keeps for this index. Components
                    // removed from, or replaced in, slot 0 on any entity of the context are pushed
                    // onto it.
                    var componentPool = GetComponentPool(index);
                    // Worked case: on the first true, the pool for slot 0 is empty, so the static
                    // activeComponent is used. After a later false, RemoveComponent pushes that
                    // instance onto the pool, so the next true pops the same object back out.
                    var component = componentPool.Count > 0
                        ? componentPool.Pop()
                        : activeComponent;

                    // AddComponent raises the entity's added event, so groups and reactive systems
                    // matching on this component see it from here on.
                    AddComponent(index, component);
                }
                else
                {
                    // Removing raises the removed event and hands the instance to the slot's pool,
                    // which is where the Pop in the true branch later finds it.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// One instance shared by every entity of this class. The setter never writes a field on it, so
    /// the same object can sit in the Active slot of many entities at once. Being static, it
    /// outlives any single context.
    /// </summary>
    static readonly ActiveComponent activeComponent = new ActiveComponent();

    /// <summary>
    /// The cast assumes slot 1 holds an ActualIntegerComponent, which AddActualInteger and
    /// ReplaceActualInteger both ensure. GetComponent throws in Entitas on an empty slot, so check
    /// hasActualInteger before reading.
    /// </summary>
    public ActualIntegerComponent actualInteger => (ActualIntegerComponent) GetComponent(ActualIntegerComponentId);

    /// <summary>
    /// Presence test that never throws. Read actualInteger.value only after this returns true.
    /// </summary>
    public bool hasActualInteger => HasComponent(ActualIntegerComponentId);

    /// <summary>
    /// Precondition: the slot must be empty. Entitas' AddComponent throws if the entity already has
    /// this component, so a second call without an intervening remove fails; ReplaceActualInteger
    /// accepts either state.
    /// </summary>
    public void AddActualInteger(int newValue)
    {
        var index = ActualIntegerComponentId;
        // CreateComponent pops a pooled instance for this index if one exists, or else constructs
        // the given type. A reused object may still hold an earlier number until the next
        // statement overwrites it.
        var component = (ActualIntegerComponent) CreateComponent(index, typeof(ActualIntegerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Works on an occupied or empty slot: Entitas adds when empty, and otherwise installs the new
    /// instance, pools the old one and fires the replaced event. Example: with 5 present,
    /// ReplaceActualInteger(7) leaves a component holding 7 and pools the holder of 5.
    /// </summary>
    public void ReplaceActualInteger(int newValue)
    {
        var index = ActualIntegerComponentId;
        var component = (ActualIntegerComponent) CreateComponent(index, typeof(ActualIntegerComponent));
        // The field is written before ReplaceComponent so that handlers run by the replaced event
        // already read the new number.
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Entitas throws when removing a component the entity lacks, so guard with hasActualInteger if
    /// the slot may be empty.
    /// </summary>
    public void RemoveActualInteger() => RemoveComponent(ActualIntegerComponentId);

    /// <summary>
    /// Same add-or-remove-on-change scheme as isActive, but on slot 2. A change to true fills the
    /// slot from the pool or from adsRequestedComponent; a change to false empties it and pools the
    /// instance.
    /// </summary>
    public bool isAdsRequested
    {
        get => HasComponent(AdsRequestedComponentId);
        set
        {
            if (value != isAdsRequested)
            {
                var index = AdsRequestedComponentId;
                
                if (value)
                {
                    // This pool belongs to slot 2, so what comes out is an instance earlier
                    // removed or replaced at that index.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                        ? componentPool.Pop()
                        : adsRequestedComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// A shared fallback instance for slot 2, used only while the pool for that slot is empty.
    /// </summary>
    static readonly AdsRequestedComponent adsRequestedComponent = new AdsRequestedComponent();

    /// <summary>
    /// Throws on an empty slot, like every component getter here. Test hasAdsResult before reading
    /// adsResult.value.
    /// </summary>
    public AdsResultComponent adsResult => (AdsResultComponent) GetComponent(AdsResultComponentId);

    public bool hasAdsResult => HasComponent(AdsResultComponentId);

    /// <summary>
    /// Stores one value of the enum nested in AdsResultComponent. Fails in Entitas when a result is
    /// already present, so a second result for the same entity has to go through ReplaceAdsResult.
    /// </summary>
    public void AddAdsResult(AdsResultComponent.Type newValue)
    {
        var index = AdsResultComponentId;
        var component = (AdsResultComponent) CreateComponent(index, typeof(AdsResultComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Always installs a new instance. It therefore fires the replaced event, or the added event on
    /// an empty slot, even when the enum value equals the one already held.
    /// </summary>
    public void ReplaceAdsResult(AdsResultComponent.Type newValue)
    {
        var index = AdsResultComponentId;
        var component = (AdsResultComponent) CreateComponent(index, typeof(AdsResultComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAdsResult() => RemoveComponent(AdsResultComponentId);

    /// <summary>
    /// Getter for the listener holder. The List inside is the live object that the single-item
    /// overloads below modify directly.
    /// </summary>
    public AnyChestStateListenerComponent anyChestStateListener => (AnyChestStateListenerComponent) GetComponent(AnyChestStateListenerComponentId);

    public bool hasAnyChestStateListener => HasComponent(AnyChestStateListenerComponentId);

    /// <summary>
    /// Stores the caller's list object itself, not a copy. Later edits to that list by the caller
    /// change what the component holds without raising any entity event.
    /// </summary>
    public void AddAnyChestStateListener(List<IAnyChestStateListener> newValue)
    {
        var index = AnyChestStateListenerComponentId;
        var component = (AnyChestStateListenerComponent) CreateComponent(index, typeof(AnyChestStateListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Wraps newValue in a new holder. Passing the very list already held, as the single-item
    /// overloads do, still counts as a replace and notifies observers.
    /// </summary>
    public void ReplaceAnyChestStateListener(List<IAnyChestStateListener> newValue)
    {
        var index = AnyChestStateListenerComponentId;
        var component = (AnyChestStateListenerComponent) CreateComponent(index, typeof(AnyChestStateListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the whole holder whatever the list contains. This is the parameterless overload,
    /// distinct from the one that takes a single listener.
    /// </summary>
    public void RemoveAnyChestStateListener() => RemoveComponent(AnyChestStateListenerComponentId);
    
    /// <summary>
    /// Creates the list on first use; otherwise it appends to the list the component already holds.
    /// It always finishes through Replace, never Add, because Replace works on a filled or empty
    /// slot. Duplicates are not filtered: adding the same listener twice stores it twice.
    /// </summary>
    public void AddAnyChestStateListener(IAnyChestStateListener value)
    {
        // When the slot is filled this is the live list, so the Add below changes what the current
        // component holds even before the replace event fires.
        var list = hasAnyChestStateListener
            ? anyChestStateListener.value
            : new List<IAnyChestStateListener>();
        list.Add(value);
        // The same list object goes into the new component, so the list keeps its identity across
        // the replace while the holder around it changes.
        ReplaceAnyChestStateListener(list);
    }

    /// <summary>
    /// Precondition: the component must be present, because the getter throws otherwise.
    /// List.Remove drops only the first matching entry and does nothing if the listener is absent;
    /// the method goes on to replace or remove either way.
    /// </summary>
    public void RemoveAnyChestStateListener(IAnyChestStateListener value, bool removeComponentWhenEmpty = true)
    {
        var list = anyChestStateListener.value;
        list.Remove(value);
        // Example: with list [a, b], removing a leaves [b] with Count 1, so the holder is
        // replaced. Removing b then leaves [] with Count 0: with the default true the component is
        // removed and hasAnyChestStateListener turns false, while passing false keeps an
        // empty-list component via a replace.
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveAnyChestStateListener();
        }
        else
        {
                ReplaceAnyChestStateListener(list);
        }
    }

    public AnyCoinsListenerComponent anyCoinsListener => (AnyCoinsListenerComponent) GetComponent(AnyCoinsListenerComponentId);

    /// <summary>
    /// True only while slot 5 is filled. The holder can still contain an empty list if it was
    /// emptied with removeComponentWhenEmpty set to false.
    /// </summary>
    public bool hasAnyCoinsListener => HasComponent(AnyCoinsListenerComponentId);

    /// <summary>
    /// Entitas throws when slot 5 is already filled, so this whole-list overload only works as the
    /// first install; ReplaceAnyCoinsListener covers both cases.
    /// </summary>
    public void AddAnyCoinsListener(List<IAnyCoinsListener> newValue)
    {
        var index = AnyCoinsListenerComponentId;
        var component = (AnyCoinsListenerComponent) CreateComponent(index, typeof(AnyCoinsListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyCoinsListener(List<IAnyCoinsListener> newValue)
    {
        var index = AnyCoinsListenerComponentId;
        var component = (AnyCoinsListenerComponent) CreateComponent(index, typeof(AnyCoinsListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyCoinsListener() => RemoveComponent(AnyCoinsListenerComponentId);
    
    /// <summary>
    /// On an entity without the component, the first call builds a one-item list and installs it
    /// through Replace, which behaves as an add on an empty slot. Example: no component, add c1 →
    /// list [c1] and hasAnyCoinsListener becomes true.
    /// </summary>
    public void AddAnyCoinsListener(IAnyCoinsListener value)
    {
        var list = hasAnyCoinsListener
            ? anyCoinsListener.value
            : new List<IAnyCoinsListener>();
        list.Add(value);
        ReplaceAnyCoinsListener(list);
    }

    /// <summary>
    /// Calling this on an entity that never had coin listeners throws in the anyCoinsListener
    /// getter before the list is touched.
    /// </summary>
    public void RemoveAnyCoinsListener(IAnyCoinsListener value, bool removeComponentWhenEmpty = true)
    {
        var list = anyCoinsListener.value;
        list.Remove(value);
        // The count is checked after the removal. With removeComponentWhenEmpty false, an emptied
        // list stays installed, so hasAnyCoinsListener remains true with zero listeners.
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveAnyCoinsListener();
        }
        else
        {
                ReplaceAnyCoinsListener(list);
        }
    }

    public AnyGearsListenerComponent anyGearsListener => (AnyGearsListenerComponent) GetComponent(AnyGearsListenerComponentId);

    public bool hasAnyGearsListener => HasComponent(AnyGearsListenerComponentId);

    /// <summary>
    /// Installs a caller-built list in slot 6. The list is kept by reference, so the caller and the
    /// component share it from then on.
    /// </summary>
    public void AddAnyGearsListener(List<IAnyGearsListener> newValue)
    {
        var index = AnyGearsListenerComponentId;
        var component = (AnyGearsListenerComponent) CreateComponent(index, typeof(AnyGearsListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyGearsListener(List<IAnyGearsListener> newValue)
    {
        var index = AnyGearsListenerComponentId;
        var component = (AnyGearsListenerComponent) CreateComponent(index, typeof(AnyGearsListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyGearsListener() => RemoveComponent(AnyGearsListenerComponentId);
    
    /// <summary>
    /// Because duplicates are allowed, adding g twice gives [g, g]. One RemoveAnyGearsListener(g)
    /// then leaves [g] and keeps the component.
    /// </summary>
    public void AddAnyGearsListener(IAnyGearsListener value)
    {
        var list = hasAnyGearsListener
            ? anyGearsListener.value
            : new List<IAnyGearsListener>();
        list.Add(value);
        ReplaceAnyGearsListener(list);
    }

    /// <summary>
    /// Requires slot 6 to be filled; otherwise the getter throws before anything is removed.
    /// </summary>
    public void RemoveAnyGearsListener(IAnyGearsListener value, bool removeComponentWhenEmpty = true)
    {
        var list = anyGearsListener.value;
        list.Remove(value);
        // If the listener was not in the list, Count is unchanged, so a non-empty list is simply
        // replaced again and observers still get a replaced event.
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveAnyGearsListener();
        }
        else
        {
                ReplaceAnyGearsListener(list);
        }
    }

    public AnyGemsListenerComponent anyGemsListener => (AnyGemsListenerComponent) GetComponent(AnyGemsListenerComponentId);

    public bool hasAnyGemsListener => HasComponent(AnyGemsListenerComponentId);

    /// <summary>
    /// Whole-list install for slot 7. It fails if a holder is already present, unlike
    /// ReplaceAnyGemsListener.
    /// </summary>
    public void AddAnyGemsListener(List<IAnyGemsListener> newValue)
    {
        var index = AnyGemsListenerComponentId;
        var component = (AnyGemsListenerComponent) CreateComponent(index, typeof(AnyGemsListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyGemsListener(List<IAnyGemsListener> newValue)
    {
        var index = AnyGemsListenerComponentId;
        var component = (AnyGemsListenerComponent) CreateComponent(index, typeof(AnyGemsListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyGemsListener() => RemoveComponent(AnyGemsListenerComponentId);
    
    /// <summary>
    /// Appends to the held list or to a new one. Either way the holder is reinstalled, so a
    /// listener added here is visible to anything reacting to the replace.
    /// </summary>
    public void AddAnyGemsListener(IAnyGemsListener value)
    {
        var list = hasAnyGemsListener
            ? anyGemsListener.value
            : new List<IAnyGemsListener>();
        list.Add(value);
        ReplaceAnyGemsListener(list);
    }

    /// <summary>
    /// The list is edited before the holder is replaced, so handlers run by the replace see the
    /// list without the removed entry.
    /// </summary>
    public void RemoveAnyGemsListener(IAnyGemsListener value, bool removeComponentWhenEmpty = true)
    {
        var list = anyGemsListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveAnyGemsListener();
        }
        else
        {
                ReplaceAnyGemsListener(list);
        }
    }

    public AnyMusicListenerComponent anyMusicListener => (AnyMusicListenerComponent) GetComponent(AnyMusicListenerComponentId);

    /// <summary>
    /// Presence test for slot 8. It says nothing about how many listeners the held list contains.
    /// </summary>
    public bool hasAnyMusicListener => HasComponent(AnyMusicListenerComponentId);

    public void AddAnyMusicListener(List<IAnyMusicListener> newValue)
    {
        var index = AnyMusicListenerComponentId;
        var component = (AnyMusicListenerComponent) CreateComponent(index, typeof(AnyMusicListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyMusicListener(List<IAnyMusicListener> newValue)
    {
        var index = AnyMusicListenerComponentId;
        var component = (AnyMusicListenerComponent) CreateComponent(index, typeof(AnyMusicListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyMusicListener() => RemoveComponent(AnyMusicListenerComponentId);
    
    /// <summary>
    /// Same single-item add as for the other listener slots, writing to slot 8. A null argument is
    /// appended like any other entry, since List.Add accepts null for reference types.
    /// </summary>
    public void AddAnyMusicListener(IAnyMusicListener value)
    {
        var list = hasAnyMusicListener
            ? anyMusicListener.value
            : new List<IAnyMusicListener>();
        list.Add(value);
        ReplaceAnyMusicListener(list);
    }

    /// <summary>
    /// Slot 8 must be filled. Removal goes by List.Remove's equality check, and only the first
    /// match is dropped.
    /// </summary>
    public void RemoveAnyMusicListener(IAnyMusicListener value, bool removeComponentWhenEmpty = true)
    {
        var list = anyMusicListener.value;
        list.Remove(value);
        // Example: [m] with the default flag → Count 0 → the holder is removed. [m] with false →
        // Count 0 → a holder with an empty list is installed.
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveAnyMusicListener();
        }
        else
        {
                ReplaceAnyMusicListener(list);
        }
    }

    public AnyNotificationListenerComponent anyNotificationListener => (AnyNotificationListenerComponent) GetComponent(AnyNotificationListenerComponentId);

    public bool hasAnyNotificationListener => HasComponent(AnyNotificationListenerComponentId);

    /// <summary>
    /// Stores the list in slot 9 by reference. Entitas throws if slot 9 is already occupied.
    /// </summary>
    public void AddAnyNotificationListener(List<IAnyNotificationListener> newValue)
    {
        var index = AnyNotificationListenerComponentId;
        var component = (AnyNotificationListenerComponent) CreateComponent(index, typeof(AnyNotificationListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyNotificationListener(List<IAnyNotificationListener> newValue)
    {
        var index = AnyNotificationListenerComponentId;
        var component = (AnyNotificationListenerComponent) CreateComponent(index, typeof(AnyNotificationListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyNotificationListener() => RemoveComponent(AnyNotificationListenerComponentId);
    
    /// <summary>
    /// Builds or extends the slot 9 list, then reinstalls it through Replace, so the first call on
    /// a bare entity acts as an add.
    /// </summary>
    public void AddAnyNotificationListener(IAnyNotificationListener value)
    {
        var list = hasAnyNotificationListener
            ? anyNotificationListener.value
            : new List<IAnyNotificationListener>();
        list.Add(value);
        ReplaceAnyNotificationListener(list);
    }

    /// <summary>
    /// Throws through the getter when slot 9 is empty. An emptied list removes the holder unless
    /// removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveAnyNotificationListener(IAnyNotificationListener value, bool removeComponentWhenEmpty = true)
    {
        var list = anyNotificationListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveAnyNotificationListener();
        }
        else
        {
                ReplaceAnyNotificationListener(list);
        }
    }

    public AnySoundsListenerComponent anySoundsListener => (AnySoundsListenerComponent) GetComponent(AnySoundsListenerComponentId);

    public bool hasAnySoundsListener => HasComponent(AnySoundsListenerComponentId);

    /// <summary>
    /// Whole-list install for slot 10. The list object is shared with the caller, not copied.
    /// </summary>
    public void AddAnySoundsListener(List<IAnySoundsListener> newValue)
    {
        var index = AnySoundsListenerComponentId;
        var component = (AnySoundsListenerComponent) CreateComponent(index, typeof(AnySoundsListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnySoundsListener(List<IAnySoundsListener> newValue)
    {
        var index = AnySoundsListenerComponentId;
        var component = (AnySoundsListenerComponent) CreateComponent(index, typeof(AnySoundsListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnySoundsListener() => RemoveComponent(AnySoundsListenerComponentId);
    
    /// <summary>
    /// Adds one listener to the slot 10 list, creating the list when the slot is empty. The Replace
    /// call is what announces the change.
    /// </summary>
    public void AddAnySoundsListener(IAnySoundsListener value)
    {
        var list = hasAnySoundsListener
            ? anySoundsListener.value
            : new List<IAnySoundsListener>();
        list.Add(value);
        ReplaceAnySoundsListener(list);
    }

    /// <summary>
    /// Slot 10 must hold a listener list. When the last entry goes and the flag is true, the whole
    /// component is removed instead of replaced.
    /// </summary>
    public void RemoveAnySoundsListener(IAnySoundsListener value, bool removeComponentWhenEmpty = true)
    {
        var list = anySoundsListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveAnySoundsListener();
        }
        else
        {
                ReplaceAnySoundsListener(list);
        }
    }

    public AnyStartOpenChestListenerComponent anyStartOpenChestListener => (AnyStartOpenChestListenerComponent) GetComponent(AnyStartOpenChestListenerComponentId);

    public bool hasAnyStartOpenChestListener => HasComponent(AnyStartOpenChestListenerComponentId);

    /// <summary>
    /// Whole-list install for slot 11. It fails in Entitas when a holder is already there.
    /// </summary>
    public void AddAnyStartOpenChestListener(List<IAnyStartOpenChestListener> newValue)
    {
        var index = AnyStartOpenChestListenerComponentId;
        var component = (AnyStartOpenChestListenerComponent) CreateComponent(index, typeof(AnyStartOpenChestListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyStartOpenChestListener(List<IAnyStartOpenChestListener> newValue)
    {
        var index = AnyStartOpenChestListenerComponentId;
        var component = (AnyStartOpenChestListenerComponent) CreateComponent(index, typeof(AnyStartOpenChestListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyStartOpenChestListener() => RemoveComponent(AnyStartOpenChestListenerComponentId);
    
    /// <summary>
    /// Single-item add for slot 11. Repeated calls with the same listener keep appending copies of
    /// the reference.
    /// </summary>
    public void AddAnyStartOpenChestListener(IAnyStartOpenChestListener value)
    {
        var list = hasAnyStartOpenChestListener
            ? anyStartOpenChestListener.value
            : new List<IAnyStartOpenChestListener>();
        list.Add(value);
        ReplaceAnyStartOpenChestListener(list);
    }

    /// <summary>
    /// Removes the first match from the slot 11 list. The getter throws if the slot is empty, and
    /// the flag controls whether an empty list survives.
    /// </summary>
    public void RemoveAnyStartOpenChestListener(IAnyStartOpenChestListener value, bool removeComponentWhenEmpty = true)
    {
        var list = anyStartOpenChestListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveAnyStartOpenChestListener();
        }
        else
        {
                ReplaceAnyStartOpenChestListener(list);
        }
    }

    public AnyVibrationListenerComponent anyVibrationListener => (AnyVibrationListenerComponent) GetComponent(AnyVibrationListenerComponentId);

    public bool hasAnyVibrationListener => HasComponent(AnyVibrationListenerComponentId);

    /// <summary>
    /// Installs a caller-owned list in slot 12. The add event fires once the list is in place.
    /// </summary>
    public void AddAnyVibrationListener(List<IAnyVibrationListener> newValue)
    {
        var index = AnyVibrationListenerComponentId;
        var component = (AnyVibrationListenerComponent) CreateComponent(index, typeof(AnyVibrationListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyVibrationListener(List<IAnyVibrationListener> newValue)
    {
        var index = AnyVibrationListenerComponentId;
        var component = (AnyVibrationListenerComponent) CreateComponent(index, typeof(AnyVibrationListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyVibrationListener() => RemoveComponent(AnyVibrationListenerComponentId);
    
    /// <summary>
    /// Adds to the slot 12 list, creating one if needed, then replaces the holder so observers are
    /// told.
    /// </summary>
    public void AddAnyVibrationListener(IAnyVibrationListener value)
    {
        var list = hasAnyVibrationListener
            ? anyVibrationListener.value
            : new List<IAnyVibrationListener>();
        list.Add(value);
        ReplaceAnyVibrationListener(list);
    }

    /// <summary>
    /// Precondition: slot 12 is filled. After removal, Count 0 with the default flag removes the
    /// component, and any other outcome reinstalls the list.
    /// </summary>
    public void RemoveAnyVibrationListener(IAnyVibrationListener value, bool removeComponentWhenEmpty = true)
    {
        var list = anyVibrationListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveAnyVibrationListener();
        }
        else
        {
                ReplaceAnyVibrationListener(list);
        }
    }

    /// <summary>
    /// Read name through this only when hasAsset is true; an empty slot makes GetComponent throw.
    /// </summary>
    public AssetComponent asset => (AssetComponent) GetComponent(AssetComponentId);

    public bool hasAsset => HasComponent(AssetComponentId);

    /// <summary>
    /// No check is made on newName. Whatever string is passed, null included, is stored in the name
    /// field before the add.
    /// </summary>
    public void AddAsset(string newName)
    {
        var index = AssetComponentId;
        var component = (AssetComponent) CreateComponent(index, typeof(AssetComponent));
        component.name = newName;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a new AssetComponent whatever is there. Calling it with the current name still
    /// fires a replaced event.
    /// </summary>
    public void ReplaceAsset(string newName)
    {
        var index = AssetComponentId;
        var component = (AssetComponent) CreateComponent(index, typeof(AssetComponent));
        component.name = newName;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws in Entitas if no asset component is present.
    /// </summary>
    public void RemoveAsset() => RemoveComponent(AssetComponentId);

    /// <summary>
    /// Slot 14 flag. Toggling to true adds the component and toggling to false removes it; setting
    /// the current value again does nothing.
    /// </summary>
    public bool isAssetLoaded
    {
        get => HasComponent(AssetLoadedComponentId);
        set
        {
            if (value != isAssetLoaded)
            {
                var index = AssetLoadedComponentId;
                
                if (value)
                {
                    // Reuses an AssetLoadedComponent that was removed or replaced at slot 14
                    // before falling back to the shared static one.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                        ? componentPool.Pop()
                        : assetLoadedComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// A single shared AssetLoadedComponent. It can sit in many entities' slots because nothing
    /// here writes to it.
    /// </summary>
    static readonly AssetLoadedComponent assetLoadedComponent = new AssetLoadedComponent();

    /// <summary>
    /// Slot 15 flag using the same guarded add/remove logic. The guard keeps a repeated true from
    /// reaching AddComponent, which would throw.
    /// </summary>
    public bool isChestBoostPopupForced
    {
        get => HasComponent(ChestBoostPopupForcedComponentId);
        set
        {
            if (value != isChestBoostPopupForced)
            {
                var index = ChestBoostPopupForcedComponentId;
                
                if (value)
                {
                    // The pool is checked by Count first because Pop on an empty Stack throws.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                        ? componentPool.Pop()
                        : chestBoostPopupForcedComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Fallback instance for slot 15 when its pool is empty.
    /// </summary>
    static readonly ChestBoostPopupForcedComponent chestBoostPopupForcedComponent = new ChestBoostPopupForcedComponent();

    /// <summary>
    /// Read state through this only after hasChestHangarState; the cast relies on slot 16 being
    /// written only by the matching Add and Replace.
    /// </summary>
    public ChestHangarStateComponent chestHangarState => (ChestHangarStateComponent) GetComponent(ChestHangarStateComponentId);

    public bool hasChestHangarState => HasComponent(ChestHangarStateComponentId);

    /// <summary>
    /// Stores a value of the enum nested in ChestSerialized. The field is called state rather than
    /// value, so readers use chestHangarState.state.
    /// </summary>
    public void AddChestHangarState(ChestSerialized.State newState)
    {
        var index = ChestHangarStateComponentId;
        var component = (ChestHangarStateComponent) CreateComponent(index, typeof(ChestHangarStateComponent));
        component.state = newState;
        AddComponent(index, component);
    }

    /// <summary>
    /// Installs a fresh component holding newState, pooling the old one. The replace event fires
    /// even when the state does not change.
    /// </summary>
    public void ReplaceChestHangarState(ChestSerialized.State newState)
    {
        var index = ChestHangarStateComponentId;
        var component = (ChestHangarStateComponent) CreateComponent(index, typeof(ChestHangarStateComponent));
        component.state = newState;
        ReplaceComponent(index, component);
    }

    public void RemoveChestHangarState() => RemoveComponent(ChestHangarStateComponentId);

    /// <summary>
    /// Listener-list holder for slot 17; the list it exposes is the live one.
    /// </summary>
    public ChestHangarStateListenerComponent chestHangarStateListener => (ChestHangarStateListenerComponent) GetComponent(ChestHangarStateListenerComponentId);

    public bool hasChestHangarStateListener => HasComponent(ChestHangarStateListenerComponentId);

    /// <summary>
    /// Whole-list install for slot 17. Entitas rejects it if a holder already exists.
    /// </summary>
    public void AddChestHangarStateListener(List<IChestHangarStateListener> newValue)
    {
        var index = ChestHangarStateListenerComponentId;
        var component = (ChestHangarStateListenerComponent) CreateComponent(index, typeof(ChestHangarStateListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceChestHangarStateListener(List<IChestHangarStateListener> newValue)
    {
        var index = ChestHangarStateListenerComponentId;
        var component = (ChestHangarStateListenerComponent) CreateComponent(index, typeof(ChestHangarStateListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveChestHangarStateListener() => RemoveComponent(ChestHangarStateListenerComponentId);
    
    /// <summary>
    /// Appends to the slot 17 list, creating it on first use, then reinstalls it through Replace so
    /// the first call on a bare entity works.
    /// </summary>
    public void AddChestHangarStateListener(IChestHangarStateListener value)
    {
        var list = hasChestHangarStateListener
            ? chestHangarStateListener.value
            : new List<IChestHangarStateListener>();
        list.Add(value);
        ReplaceChestHangarStateListener(list);
    }

    /// <summary>
    /// Needs slot 17 filled; otherwise the getter throws. Only the first equal entry is removed.
    /// </summary>
    public void RemoveChestHangarStateListener(IChestHangarStateListener value, bool removeComponentWhenEmpty = true)
    {
        var list = chestHangarStateListener.value;
        list.Remove(value);
        // An empty list removes the holder when the flag is true. Passing false leaves an empty
        // holder and hasChestHangarStateListener stays true.
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveChestHangarStateListener();
        }
        else
        {
                ReplaceChestHangarStateListener(list);
        }
    }

    /// <summary>
    /// Returns the holder for slot 18. The stored ChestsGiveInfo is read from its value field.
    /// </summary>
    public ChestsGiveInfoComponent chestsGiveInfo => (ChestsGiveInfoComponent) GetComponent(ChestsGiveInfoComponentId);

    public bool hasChestsGiveInfo => HasComponent(ChestsGiveInfoComponentId);

    /// <summary>
    /// Stores the argument in value without validation. Entitas throws if slot 18 already has a
    /// component.
    /// </summary>
    public void AddChestsGiveInfo(ChestsGiveInfo newValue)
    {
        var index = ChestsGiveInfoComponentId;
        var component = (ChestsGiveInfoComponent) CreateComponent(index, typeof(ChestsGiveInfoComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Accepts an occupied or empty slot 18 and always installs a new holder.
    /// </summary>
    public void ReplaceChestsGiveInfo(ChestsGiveInfo newValue)
    {
        var index = ChestsGiveInfoComponentId;
        var component = (ChestsGiveInfoComponent) CreateComponent(index, typeof(ChestsGiveInfoComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveChestsGiveInfo() => RemoveComponent(ChestsGiveInfoComponentId);

    /// <summary>
    /// The field on this component is chestStateType, not value.
    /// </summary>
    public ChestStateComponent chestState => (ChestStateComponent) GetComponent(ChestStateComponentId);

    public bool hasChestState => HasComponent(ChestStateComponentId);

    /// <summary>
    /// Sets chestStateType before the add so handlers of the added event see the state. Use
    /// ReplaceChestState if a state may already exist.
    /// </summary>
    public void AddChestState(ChestStateType newChestStateType)
    {
        var index = ChestStateComponentId;
        var component = (ChestStateComponent) CreateComponent(index, typeof(ChestStateComponent));
        component.chestStateType = newChestStateType;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces or adds the slot 19 component. A replaced event fires even if the state type is
    /// unchanged.
    /// </summary>
    public void ReplaceChestState(ChestStateType newChestStateType)
    {
        var index = ChestStateComponentId;
        var component = (ChestStateComponent) CreateComponent(index, typeof(ChestStateComponent));
        component.chestStateType = newChestStateType;
        ReplaceComponent(index, component);
    }

    public void RemoveChestState() => RemoveComponent(ChestStateComponentId);

    /// <summary>
    /// Slot 20 flag. Its value is only whether the component is present; no data is attached.
    /// </summary>
    public bool isCoins
    {
        get => HasComponent(CoinsComponentId);
        set
        {
            if (value != isCoins)
            {
                var index = CoinsComponentId;
                
                if (value)
                {
                    // Takes a previously removed CoinsComponent for slot 20 when one is pooled.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                        ? componentPool.Pop()
                        : coinsComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback CoinsComponent for slot 20.
    /// </summary>
    static readonly CoinsComponent coinsComponent = new CoinsComponent();

    /// <summary>
    /// Getter for the two-field earn record. It throws when slot 21 is empty.
    /// </summary>
    public CurrencyAnalyticsEarnComponent currencyAnalyticsEarn => (CurrencyAnalyticsEarnComponent) GetComponent(CurrencyAnalyticsEarnComponentId);

    public bool hasCurrencyAnalyticsEarn => HasComponent(CurrencyAnalyticsEarnComponentId);

    /// <summary>
    /// Both fields are written before AddComponent, so the added event never sees a half-filled
    /// component. The amount is not range-checked, so zero or negative values pass through.
    /// </summary>
    public void AddCurrencyAnalyticsEarn(int newEarnAmountValue, CurrencyGetActivityType newActivityType)
    {
        var index = CurrencyAnalyticsEarnComponentId;
        var component = (CurrencyAnalyticsEarnComponent) CreateComponent(index, typeof(CurrencyAnalyticsEarnComponent));
        component.earnAmountValue = newEarnAmountValue;
        component.activityType = newActivityType;
        AddComponent(index, component);
    }

    /// <summary>
    /// Both fields are set anew on replace. To change only activityType, pass the current
    /// earnAmountValue back in.
    /// </summary>
    public void ReplaceCurrencyAnalyticsEarn(int newEarnAmountValue, CurrencyGetActivityType newActivityType)
    {
        var index = CurrencyAnalyticsEarnComponentId;
        var component = (CurrencyAnalyticsEarnComponent) CreateComponent(index, typeof(CurrencyAnalyticsEarnComponent));
        component.earnAmountValue = newEarnAmountValue;
        component.activityType = newActivityType;
        ReplaceComponent(index, component);
    }

    public void RemoveCurrencyAnalyticsEarn() => RemoveComponent(CurrencyAnalyticsEarnComponentId);

    /// <summary>
    /// Getter for the four-field spend record in slot 22. Check hasCurrencyAnalyticsSpend before
    /// reading.
    /// </summary>
    public CurrencyAnalyticsSpendComponent currencyAnalyticsSpend => (CurrencyAnalyticsSpendComponent) GetComponent(CurrencyAnalyticsSpendComponentId);

    public bool hasCurrencyAnalyticsSpend => HasComponent(CurrencyAnalyticsSpendComponentId);

    /// <summary>
    /// Fills all four fields, then adds. The string argument is stored as given with no null or
    /// empty check, and the amount is not range-checked.
    /// </summary>
    public void AddCurrencyAnalyticsSpend(
        int newSpentAmountValue,
        ContentClassType newContentClassType,
        string newContentTypeName,
        CurrencySpendType newSpendType)
    {
        var index = CurrencyAnalyticsSpendComponentId;
        var component = (CurrencyAnalyticsSpendComponent) CreateComponent(index, typeof(CurrencyAnalyticsSpendComponent));
        component.spentAmountValue = newSpentAmountValue;
        component.contentClassType = newContentClassType;
        component.contentTypeName = newContentTypeName;
        component.spendType = newSpendType;
        AddComponent(index, component);
    }

    /// <summary>
    /// Rewrites all four fields on a fresh instance. There is no partial update, so unchanged
    /// fields must be passed again with their current values.
    /// </summary>
    public void ReplaceCurrencyAnalyticsSpend(
        int newSpentAmountValue,
        ContentClassType newContentClassType,
        string newContentTypeName,
        CurrencySpendType newSpendType)
    {
        var index = CurrencyAnalyticsSpendComponentId;
        var component = (CurrencyAnalyticsSpendComponent) CreateComponent(index, typeof(CurrencyAnalyticsSpendComponent));
        component.spentAmountValue = newSpentAmountValue;
        component.contentClassType = newContentClassType;
        component.contentTypeName = newContentTypeName;
        component.spendType = newSpendType;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws in Entitas if there is no spend record to remove.
    /// </summary>
    public void RemoveCurrencyAnalyticsSpend() => RemoveComponent(CurrencyAnalyticsSpendComponentId);

    /// <summary>
    /// Slot 23 flag with the same change-guarded add/remove. Marking the entity twice has no
    /// further effect.
    /// </summary>
    public bool isDestroyed
    {
        get => HasComponent(DestroyedComponentId);
        set
        {
            // Skips the base calls when the slot already matches the request, so setting false on
            // an entity that lacks the flag does not throw.
            if (value != isDestroyed)
            {
                var index = DestroyedComponentId;
                
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                        ? componentPool.Pop()
                        : destroyedComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback DestroyedComponent, used while slot 23's pool is empty.
    /// </summary>
    static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();

    /// <summary>
    /// Slot 24 flag. It is added or removed only on a change of value, reusing pooled instances
    /// where possible.
    /// </summary>
    public bool isGears
    {
        get => HasComponent(GearsComponentId);
        set
        {
            if (value != isGears)
            {
                var index = GearsComponentId;
                
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                        ? componentPool.Pop()
                        : gearsComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Fallback GearsComponent shared by all entities of this class.
    /// </summary>
    static readonly GearsComponent gearsComponent = new GearsComponent();

    /// <summary>
    /// Slot 25 flag, handled like isGears but on its own index and its own static instance.
    /// </summary>
    public bool isGems
    {
        get => HasComponent(GemsComponentId);
        set
        {
            if (value != isGems)
            {
                var index = GemsComponentId;
                
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                        ? componentPool.Pop()
                        : gemsComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Fallback GemsComponent for slot 25.
    /// </summary>
    static readonly GemsComponent gemsComponent = new GemsComponent();

    /// <summary>
    /// Read value through this only after hasInteger; it throws on an empty slot.
    /// </summary>
    public IntegerComponent integer => (IntegerComponent) GetComponent(IntegerComponentId);

    public bool hasInteger => HasComponent(IntegerComponentId);

    /// <summary>
    /// Precondition: slot 26 is empty. Otherwise Entitas throws, and ReplaceInteger is the call
    /// that tolerates an existing value.
    /// </summary>
    public void AddInteger(int newValue)
    {
        var index = IntegerComponentId;
        var component = (IntegerComponent) CreateComponent(index, typeof(IntegerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Example: with 10 held, ReplaceInteger(12) installs a component with 12, pools the old one
    /// and fires replaced. On an empty slot it adds instead.
    /// </summary>
    public void ReplaceInteger(int newValue)
    {
        var index = IntegerComponentId;
        var component = (IntegerComponent) CreateComponent(index, typeof(IntegerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removing a missing integer throws in Entitas; guard with hasInteger.
    /// </summary>
    public void RemoveInteger() => RemoveComponent(IntegerComponentId);

    /// <summary>
    /// Holder of three numbers: startValue, elapsedTime and totalTime.
    /// </summary>
    public IntegerDynamicChangeValueComponent integerDynamicChangeValue => (IntegerDynamicChangeValueComponent) GetComponent(IntegerDynamicChangeValueComponentId);

    public bool hasIntegerDynamicChangeValue => HasComponent(IntegerDynamicChangeValueComponentId);

    /// <summary>
    /// All three fields are set before the add. No check is made that totalTime is positive or that
    /// elapsedTime stays within it.
    /// </summary>
    public void AddIntegerDynamicChangeValue(int newStartValue, float newElapsedTime, float newTotalTime)
    {
        var index = IntegerDynamicChangeValueComponentId;
        var component = (IntegerDynamicChangeValueComponent) CreateComponent(index, typeof(IntegerDynamicChangeValueComponent));
        component.startValue = newStartValue;
        component.elapsedTime = newElapsedTime;
        component.totalTime = newTotalTime;
        AddComponent(index, component);
    }

    /// <summary>
    /// Installs a fresh triple on each call. Updating only elapsedTime still means passing the
    /// current startValue and totalTime back in.
    /// </summary>
    public void ReplaceIntegerDynamicChangeValue(int newStartValue, float newElapsedTime, float newTotalTime)
    {
        var index = IntegerDynamicChangeValueComponentId;
        var component = (IntegerDynamicChangeValueComponent) CreateComponent(index, typeof(IntegerDynamicChangeValueComponent));
        component.startValue = newStartValue;
        component.elapsedTime = newElapsedTime;
        component.totalTime = newTotalTime;
        ReplaceComponent(index, component);
    }

    public void RemoveIntegerDynamicChangeValue() => RemoveComponent(IntegerDynamicChangeValueComponentId);

    /// <summary>
    /// Slot 28 flag. True adds the component, false removes it, and repeating the current value is
    /// a no-op.
    /// </summary>
    public bool isInternetAvailable
    {
        get => HasComponent(InternetAvailableComponentId);
        set
        {
            if (value != isInternetAvailable)
            {
                var index = InternetAvailableComponentId;
                
                if (value)
                {
                    // The pool is read by index 28, so only instances that left that slot come
                    // back here.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                        ? componentPool.Pop()
                        : internetAvailableComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Fallback InternetAvailableComponent for slot 28.
    /// </summary>
    static readonly InternetAvailableComponent internetAvailableComponent = new InternetAvailableComponent();

    /// <summary>
    /// Returns the league holder; it throws when slot 29 is empty.
    /// </summary>
    public LeagueComponent league => (LeagueComponent) GetComponent(LeagueComponentId);

    public bool hasLeague => HasComponent(LeagueComponentId);

    /// <summary>
    /// Stores an int with no range check. Entitas throws if slot 29 is already filled.
    /// </summary>
    public void AddLeague(int newValue)
    {
        var index = LeagueComponentId;
        var component = (LeagueComponent) CreateComponent(index, typeof(LeagueComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds or replaces the slot 29 component, firing the matching event even for an unchanged
    /// number.
    /// </summary>
    public void ReplaceLeague(int newValue)
    {
        var index = LeagueComponentId;
        var component = (LeagueComponent) CreateComponent(index, typeof(LeagueComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLeague() => RemoveComponent(LeagueComponentId);

    /// <summary>
    /// Listener-list holder at slot 30. The returned list is shared with the component.
    /// </summary>
    public MetaActiveListenerComponent metaActiveListener => (MetaActiveListenerComponent) GetComponent(MetaActiveListenerComponentId);

    public bool hasMetaActiveListener => HasComponent(MetaActiveListenerComponentId);

    /// <summary>
    /// Whole-list install at slot 30 that keeps the caller's list by reference and fails if the
    /// slot is already filled.
    /// </summary>
    public void AddMetaActiveListener(List<IMetaActiveListener> newValue)
    {
        var index = MetaActiveListenerComponentId;
        var component = (MetaActiveListenerComponent) CreateComponent(index, typeof(MetaActiveListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMetaActiveListener(List<IMetaActiveListener> newValue)
    {
        var index = MetaActiveListenerComponentId;
        var component = (MetaActiveListenerComponent) CreateComponent(index, typeof(MetaActiveListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMetaActiveListener() => RemoveComponent(MetaActiveListenerComponentId);
    
    /// <summary>
    /// Appends to the slot 30 list or creates it, then reinstalls it through Replace so observers
    /// hear of the change.
    /// </summary>
    public void AddMetaActiveListener(IMetaActiveListener value)
    {
        var list = hasMetaActiveListener
            ? metaActiveListener.value
            : new List<IMetaActiveListener>();
        list.Add(value);
        ReplaceMetaActiveListener(list);
    }

    /// <summary>
    /// Slot 30 must be filled. The first equal listener is removed, and an emptied list removes the
    /// holder under the default flag.
    /// </summary>
    public void RemoveMetaActiveListener(IMetaActiveListener value, bool removeComponentWhenEmpty = true)
    {
        var list = metaActiveListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveMetaActiveListener();
        }
        else
        {
                ReplaceMetaActiveListener(list);
        }
    }

    /// <summary>
    /// Holder for the slot 31 listener list, read only after hasMetaActiveRemovedListener.
    /// </summary>
    public MetaActiveRemovedListenerComponent metaActiveRemovedListener => (MetaActiveRemovedListenerComponent) GetComponent(MetaActiveRemovedListenerComponentId);

    public bool hasMetaActiveRemovedListener => HasComponent(MetaActiveRemovedListenerComponentId);

    public void AddMetaActiveRemovedListener(List<IMetaActiveRemovedListener> newValue)
    {
        var index = MetaActiveRemovedListenerComponentId;
        var component = (MetaActiveRemovedListenerComponent) CreateComponent(index, typeof(MetaActiveRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMetaActiveRemovedListener(List<IMetaActiveRemovedListener> newValue)
    {
        var index = MetaActiveRemovedListenerComponentId;
        var component = (MetaActiveRemovedListenerComponent) CreateComponent(index, typeof(MetaActiveRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMetaActiveRemovedListener() => RemoveComponent(MetaActiveRemovedListenerComponentId);
    
    /// <summary>
    /// Adds to the slot 31 list, creating it on an empty slot. A listener added twice is stored
    /// twice.
    /// </summary>
    public void AddMetaActiveRemovedListener(IMetaActiveRemovedListener value)
    {
        var list = hasMetaActiveRemovedListener
            ? metaActiveRemovedListener.value
            : new List<IMetaActiveRemovedListener>();
        list.Add(value);
        ReplaceMetaActiveRemovedListener(list);
    }

    /// <summary>
    /// Throws in the getter if slot 31 is empty. Count is tested after List.Remove has run.
    /// </summary>
    public void RemoveMetaActiveRemovedListener(IMetaActiveRemovedListener value, bool removeComponentWhenEmpty = true)
    {
        var list = metaActiveRemovedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveMetaActiveRemovedListener();
        }
        else
        {
                ReplaceMetaActiveRemovedListener(list);
        }
    }

    /// <summary>
    /// Listener holder at slot 32; the list inside is the live one edited by the overloads below.
    /// </summary>
    public MetaAdsResultListenerComponent metaAdsResultListener => (MetaAdsResultListenerComponent) GetComponent(MetaAdsResultListenerComponentId);

    public bool hasMetaAdsResultListener => HasComponent(MetaAdsResultListenerComponentId);

    public void AddMetaAdsResultListener(List<IMetaAdsResultListener> newValue)
    {
        var index = MetaAdsResultListenerComponentId;
        var component = (MetaAdsResultListenerComponent) CreateComponent(index, typeof(MetaAdsResultListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMetaAdsResultListener(List<IMetaAdsResultListener> newValue)
    {
        var index = MetaAdsResultListenerComponentId;
        var component = (MetaAdsResultListenerComponent) CreateComponent(index, typeof(MetaAdsResultListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMetaAdsResultListener() => RemoveComponent(MetaAdsResultListenerComponentId);
    
    /// <summary>
    /// Adds one entry to the slot 32 list and reinstalls it with Replace, which also covers the
    /// first call on a bare entity.
    /// </summary>
    public void AddMetaAdsResultListener(IMetaAdsResultListener value)
    {
        var list = hasMetaAdsResultListener
            ? metaAdsResultListener.value
            : new List<IMetaAdsResultListener>();
        list.Add(value);
        ReplaceMetaAdsResultListener(list);
    }

    /// <summary>
    /// Removes the first match from slot 32. The flag decides between removing an empty holder and
    /// keeping it.
    /// </summary>
    public void RemoveMetaAdsResultListener(IMetaAdsResultListener value, bool removeComponentWhenEmpty = true)
    {
        var list = metaAdsResultListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveMetaAdsResultListener();
        }
        else
        {
                ReplaceMetaAdsResultListener(list);
        }
    }

    /// <summary>
    /// Holder for slot 33 listeners. The getter throws when no holder exists.
    /// </summary>
    public MetaAnyActualIntegerListenerComponent metaAnyActualIntegerListener => (MetaAnyActualIntegerListenerComponent) GetComponent(MetaAnyActualIntegerListenerComponentId);

    public bool hasMetaAnyActualIntegerListener => HasComponent(MetaAnyActualIntegerListenerComponentId);

    public void AddMetaAnyActualIntegerListener(List<IMetaAnyActualIntegerListener> newValue)
    {
        var index = MetaAnyActualIntegerListenerComponentId;
        var component = (MetaAnyActualIntegerListenerComponent) CreateComponent(index, typeof(MetaAnyActualIntegerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMetaAnyActualIntegerListener(List<IMetaAnyActualIntegerListener> newValue)
    {
        var index = MetaAnyActualIntegerListenerComponentId;
        var component = (MetaAnyActualIntegerListenerComponent) CreateComponent(index, typeof(MetaAnyActualIntegerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMetaAnyActualIntegerListener() => RemoveComponent(MetaAnyActualIntegerListenerComponentId);
    
    /// <summary>
    /// Single-item add for slot 33. The list is created if absent, and the holder is always
    /// reinstalled afterwards.
    /// </summary>
    public void AddMetaAnyActualIntegerListener(IMetaAnyActualIntegerListener value)
    {
        var list = hasMetaAnyActualIntegerListener
            ? metaAnyActualIntegerListener.value
            : new List<IMetaAnyActualIntegerListener>();
        list.Add(value);
        ReplaceMetaAnyActualIntegerListener(list);
    }

    /// <summary>
    /// Requires a slot 33 holder. Removing an absent listener changes nothing in the list but still
    /// triggers a replace, or a remove if the list was already empty.
    /// </summary>
    public void RemoveMetaAnyActualIntegerListener(IMetaAnyActualIntegerListener value, bool removeComponentWhenEmpty = true)
    {
        var list = metaAnyActualIntegerListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveMetaAnyActualIntegerListener();
        }
        else
        {
                ReplaceMetaAnyActualIntegerListener(list);
        }
    }

    /// <summary>
    /// Holder for slot 34 listeners. Test hasMetaAnyIntegerListener before reading.
    /// </summary>
    public MetaAnyIntegerListenerComponent metaAnyIntegerListener => (MetaAnyIntegerListenerComponent) GetComponent(MetaAnyIntegerListenerComponentId);

    public bool hasMetaAnyIntegerListener => HasComponent(MetaAnyIntegerListenerComponentId);

    public void AddMetaAnyIntegerListener(List<IMetaAnyIntegerListener> newValue)
    {
        var index = MetaAnyIntegerListenerComponentId;
        var component = (MetaAnyIntegerListenerComponent) CreateComponent(index, typeof(MetaAnyIntegerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMetaAnyIntegerListener(List<IMetaAnyIntegerListener> newValue)
    {
        var index = MetaAnyIntegerListenerComponentId;
        var component = (MetaAnyIntegerListenerComponent) CreateComponent(index, typeof(MetaAnyIntegerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMetaAnyIntegerListener() => RemoveComponent(MetaAnyIntegerListenerComponentId);
    
    /// <summary>
    /// Appends to the slot 34 list. The Replace call fires added on a bare entity and replaced
    /// otherwise.
    /// </summary>
    public void AddMetaAnyIntegerListener(IMetaAnyIntegerListener value)
    {
        var list = hasMetaAnyIntegerListener
            ? metaAnyIntegerListener.value
            : new List<IMetaAnyIntegerListener>();
        list.Add(value);
        ReplaceMetaAnyIntegerListener(list);
    }

    /// <summary>
    /// Slot 34 must exist. Example: [x, y] minus x gives [y], so the holder is replaced; minus y
    /// next gives [], so it is removed under the default flag.
    /// </summary>
    public void RemoveMetaAnyIntegerListener(IMetaAnyIntegerListener value, bool removeComponentWhenEmpty = true)
    {
        var list = metaAnyIntegerListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveMetaAnyIntegerListener();
        }
        else
        {
                ReplaceMetaAnyIntegerListener(list);
        }
    }

    /// <summary>
    /// Holder for slot 35 listeners; the list object is shared across replaces.
    /// </summary>
    public MetaAnyUiHandlerListenerComponent metaAnyUiHandlerListener => (MetaAnyUiHandlerListenerComponent) GetComponent(MetaAnyUiHandlerListenerComponentId);

    public bool hasMetaAnyUiHandlerListener => HasComponent(MetaAnyUiHandlerListenerComponentId);

    public void AddMetaAnyUiHandlerListener(List<IMetaAnyUiHandlerListener> newValue)
    {
        var index = MetaAnyUiHandlerListenerComponentId;
        var component = (MetaAnyUiHandlerListenerComponent) CreateComponent(index, typeof(MetaAnyUiHandlerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMetaAnyUiHandlerListener(List<IMetaAnyUiHandlerListener> newValue)
    {
        var index = MetaAnyUiHandlerListenerComponentId;
        var component = (MetaAnyUiHandlerListenerComponent) CreateComponent(index, typeof(MetaAnyUiHandlerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMetaAnyUiHandlerListener() => RemoveComponent(MetaAnyUiHandlerListenerComponentId);
    
    /// <summary>
    /// Adds one listener to slot 35, creating the list when needed, and reinstalls the holder.
    /// </summary>
    public void AddMetaAnyUiHandlerListener(IMetaAnyUiHandlerListener value)
    {
        var list = hasMetaAnyUiHandlerListener
            ? metaAnyUiHandlerListener.value
            : new List<IMetaAnyUiHandlerListener>();
        list.Add(value);
        ReplaceMetaAnyUiHandlerListener(list);
    }

    /// <summary>
    /// Throws through the getter when slot 35 is empty. Otherwise it removes the first match and
    /// replaces or removes the holder by the flag.
    /// </summary>
    public void RemoveMetaAnyUiHandlerListener(IMetaAnyUiHandlerListener value, bool removeComponentWhenEmpty = true)
    {
        var list = metaAnyUiHandlerListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveMetaAnyUiHandlerListener();
        }
        else
        {
                ReplaceMetaAnyUiHandlerListener(list);
        }
    }

    /// <summary>
    /// Holder for slot 36 listeners. The getter throws on an empty slot.
    /// </summary>
    public MetaIntegerListenerComponent metaIntegerListener => (MetaIntegerListenerComponent) GetComponent(MetaIntegerListenerComponentId);

    public bool hasMetaIntegerListener => HasComponent(MetaIntegerListenerComponentId);

    public void AddMetaIntegerListener(List<IMetaIntegerListener> newValue)
    {
        var index = MetaIntegerListenerComponentId;
        var component = (MetaIntegerListenerComponent) CreateComponent(index, typeof(MetaIntegerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMetaIntegerListener(List<IMetaIntegerListener> newValue)
    {
        var index = MetaIntegerListenerComponentId;
        var component = (MetaIntegerListenerComponent) CreateComponent(index, typeof(MetaIntegerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMetaIntegerListener() => RemoveComponent(MetaIntegerListenerComponentId);
    
    /// <summary>
    /// Single-item add for slot 36. No duplicate check is made before List.Add.
    /// </summary>
    public void AddMetaIntegerListener(IMetaIntegerListener value)
    {
        var list = hasMetaIntegerListener
            ? metaIntegerListener.value
            : new List<IMetaIntegerListener>();
        list.Add(value);
        ReplaceMetaIntegerListener(list);
    }

    /// <summary>
    /// Needs slot 36 filled. With removeComponentWhenEmpty false, an emptied list is kept and
    /// reinstalled.
    /// </summary>
    public void RemoveMetaIntegerListener(IMetaIntegerListener value, bool removeComponentWhenEmpty = true)
    {
        var list = metaIntegerListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveMetaIntegerListener();
        }
        else
        {
                ReplaceMetaIntegerListener(list);
        }
    }

    /// <summary>
    /// Holder for slot 37 listeners, exposing the live list.
    /// </summary>
    public MetaNewListenerComponent metaNewListener => (MetaNewListenerComponent) GetComponent(MetaNewListenerComponentId);

    public bool hasMetaNewListener => HasComponent(MetaNewListenerComponentId);

    public void AddMetaNewListener(List<IMetaNewListener> newValue)
    {
        var index = MetaNewListenerComponentId;
        var component = (MetaNewListenerComponent) CreateComponent(index, typeof(MetaNewListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMetaNewListener(List<IMetaNewListener> newValue)
    {
        var index = MetaNewListenerComponentId;
        var component = (MetaNewListenerComponent) CreateComponent(index, typeof(MetaNewListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMetaNewListener() => RemoveComponent(MetaNewListenerComponentId);
    
    /// <summary>
    /// Creates or extends the slot 37 list, then announces it through Replace.
    /// </summary>
    public void AddMetaNewListener(IMetaNewListener value)
    {
        var list = hasMetaNewListener
            ? metaNewListener.value
            : new List<IMetaNewListener>();
        list.Add(value);
        ReplaceMetaNewListener(list);
    }

    /// <summary>
    /// Removes one listener from slot 37, throwing first if no holder exists, and drops the holder
    /// when the list empties under the default flag.
    /// </summary>
    public void RemoveMetaNewListener(IMetaNewListener value, bool removeComponentWhenEmpty = true)
    {
        var list = metaNewListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveMetaNewListener();
        }
        else
        {
                ReplaceMetaNewListener(list);
        }
    }

    /// <summary>
    /// Holder for slot 38 listeners; read only when hasMetaNewRemovedListener is true.
    /// </summary>
    public MetaNewRemovedListenerComponent metaNewRemovedListener => (MetaNewRemovedListenerComponent) GetComponent(MetaNewRemovedListenerComponentId);

    public bool hasMetaNewRemovedListener => HasComponent(MetaNewRemovedListenerComponentId);

    public void AddMetaNewRemovedListener(List<IMetaNewRemovedListener> newValue)
    {
        var index = MetaNewRemovedListenerComponentId;
        var component = (MetaNewRemovedListenerComponent) CreateComponent(index, typeof(MetaNewRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMetaNewRemovedListener(List<IMetaNewRemovedListener> newValue)
    {
        var index = MetaNewRemovedListenerComponentId;
        var component = (MetaNewRemovedListenerComponent) CreateComponent(index, typeof(MetaNewRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMetaNewRemovedListener() => RemoveComponent(MetaNewRemovedListenerComponentId);
    
    /// <summary>
    /// Adds to the slot 38 list, building it on an empty slot, and reinstalls it.
    /// </summary>
    public void AddMetaNewRemovedListener(IMetaNewRemovedListener value)
    {
        var list = hasMetaNewRemovedListener
            ? metaNewRemovedListener.value
            : new List<IMetaNewRemovedListener>();
        list.Add(value);
        ReplaceMetaNewRemovedListener(list);
    }

    /// <summary>
    /// Slot 38 must be filled. The removal and the empty check run in that order, so removing the
    /// last entry empties and removes the holder.
    /// </summary>
    public void RemoveMetaNewRemovedListener(IMetaNewRemovedListener value, bool removeComponentWhenEmpty = true)
    {
        var list = metaNewRemovedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveMetaNewRemovedListener();
        }
        else
        {
                ReplaceMetaNewRemovedListener(list);
        }
    }

    /// <summary>
    /// Holder for slot 39 listeners; the getter throws when none are registered.
    /// </summary>
    public MetaParentListenerComponent metaParentListener => (MetaParentListenerComponent) GetComponent(MetaParentListenerComponentId);

    public bool hasMetaParentListener => HasComponent(MetaParentListenerComponentId);

    public void AddMetaParentListener(List<IMetaParentListener> newValue)
    {
        var index = MetaParentListenerComponentId;
        var component = (MetaParentListenerComponent) CreateComponent(index, typeof(MetaParentListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMetaParentListener(List<IMetaParentListener> newValue)
    {
        var index = MetaParentListenerComponentId;
        var component = (MetaParentListenerComponent) CreateComponent(index, typeof(MetaParentListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMetaParentListener() => RemoveComponent(MetaParentListenerComponentId);
    
    /// <summary>
    /// Single-item add for slot 39, creating the list on first use and announcing the change
    /// through Replace.
    /// </summary>
    public void AddMetaParentListener(IMetaParentListener value)
    {
        var list = hasMetaParentListener
            ? metaParentListener.value
            : new List<IMetaParentListener>();
        list.Add(value);
        ReplaceMetaParentListener(list);
    }

    /// <summary>
    /// Requires a slot 39 holder and removes only the first equal entry.
    /// </summary>
    public void RemoveMetaParentListener(IMetaParentListener value, bool removeComponentWhenEmpty = true)
    {
        var list = metaParentListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveMetaParentListener();
        }
        else
        {
                ReplaceMetaParentListener(list);
        }
    }

    /// <summary>
    /// Holder for slot 40 listeners, sharing its list across replaces.
    /// </summary>
    public MetaSiblingIndexListenerComponent metaSiblingIndexListener => (MetaSiblingIndexListenerComponent) GetComponent(MetaSiblingIndexListenerComponentId);

    public bool hasMetaSiblingIndexListener => HasComponent(MetaSiblingIndexListenerComponentId);

    public void AddMetaSiblingIndexListener(List<IMetaSiblingIndexListener> newValue)
    {
        var index = MetaSiblingIndexListenerComponentId;
        var component = (MetaSiblingIndexListenerComponent) CreateComponent(index, typeof(MetaSiblingIndexListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMetaSiblingIndexListener(List<IMetaSiblingIndexListener> newValue)
    {
        var index = MetaSiblingIndexListenerComponentId;
        var component = (MetaSiblingIndexListenerComponent) CreateComponent(index, typeof(MetaSiblingIndexListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMetaSiblingIndexListener() => RemoveComponent(MetaSiblingIndexListenerComponentId);
    
    /// <summary>
    /// Appends to the slot 40 list and reinstalls it. A repeated listener ends up stored more than
    /// once.
    /// </summary>
    public void AddMetaSiblingIndexListener(IMetaSiblingIndexListener value)
    {
        var list = hasMetaSiblingIndexListener
            ? metaSiblingIndexListener.value
            : new List<IMetaSiblingIndexListener>();
        list.Add(value);
        ReplaceMetaSiblingIndexListener(list);
    }

    /// <summary>
    /// Throws via the getter when slot 40 is empty. An emptied list removes the holder unless the
    /// flag is false.
    /// </summary>
    public void RemoveMetaSiblingIndexListener(IMetaSiblingIndexListener value, bool removeComponentWhenEmpty = true)
    {
        var list = metaSiblingIndexListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveMetaSiblingIndexListener();
        }
        else
        {
                ReplaceMetaSiblingIndexListener(list);
        }
    }

    /// <summary>
    /// Holder for slot 41 listeners; check hasMetaTimeRemainingListener before reading.
    /// </summary>
    public MetaTimeRemainingListenerComponent metaTimeRemainingListener => (MetaTimeRemainingListenerComponent) GetComponent(MetaTimeRemainingListenerComponentId);

    public bool hasMetaTimeRemainingListener => HasComponent(MetaTimeRemainingListenerComponentId);

    public void AddMetaTimeRemainingListener(List<IMetaTimeRemainingListener> newValue)
    {
        var index = MetaTimeRemainingListenerComponentId;
        var component = (MetaTimeRemainingListenerComponent) CreateComponent(index, typeof(MetaTimeRemainingListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMetaTimeRemainingListener(List<IMetaTimeRemainingListener> newValue)
    {
        var index = MetaTimeRemainingListenerComponentId;
        var component = (MetaTimeRemainingListenerComponent) CreateComponent(index, typeof(MetaTimeRemainingListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMetaTimeRemainingListener() => RemoveComponent(MetaTimeRemainingListenerComponentId);
    
    /// <summary>
    /// Adds one listener to slot 41, creating the list if needed, then replaces the holder.
    /// </summary>
    public void AddMetaTimeRemainingListener(IMetaTimeRemainingListener value)
    {
        var list = hasMetaTimeRemainingListener
            ? metaTimeRemainingListener.value
            : new List<IMetaTimeRemainingListener>();
        list.Add(value);
        ReplaceMetaTimeRemainingListener(list);
    }

    /// <summary>
    /// Slot 41 must be filled. The first match is removed, and the count after removal picks
    /// between replace and remove.
    /// </summary>
    public void RemoveMetaTimeRemainingListener(IMetaTimeRemainingListener value, bool removeComponentWhenEmpty = true)
    {
        var list = metaTimeRemainingListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveMetaTimeRemainingListener();
        }
        else
        {
                ReplaceMetaTimeRemainingListener(list);
        }
    }

    /// <summary>
    /// Holder for slot 42 listeners.
    /// </summary>
    public MetaTimeRemainingRemovedListenerComponent metaTimeRemainingRemovedListener => (MetaTimeRemainingRemovedListenerComponent) GetComponent(MetaTimeRemainingRemovedListenerComponentId);

    public bool hasMetaTimeRemainingRemovedListener => HasComponent(MetaTimeRemainingRemovedListenerComponentId);

    public void AddMetaTimeRemainingRemovedListener(List<IMetaTimeRemainingRemovedListener> newValue)
    {
        var index = MetaTimeRemainingRemovedListenerComponentId;
        var component = (MetaTimeRemainingRemovedListenerComponent) CreateComponent(index, typeof(MetaTimeRemainingRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMetaTimeRemainingRemovedListener(List<IMetaTimeRemainingRemovedListener> newValue)
    {
        var index = MetaTimeRemainingRemovedListenerComponentId;
        var component = (MetaTimeRemainingRemovedListenerComponent) CreateComponent(index, typeof(MetaTimeRemainingRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMetaTimeRemainingRemovedListener() => RemoveComponent(MetaTimeRemainingRemovedListenerComponentId);
    
    /// <summary>
    /// Single-item add for slot 42; Replace is used so an empty slot is handled too.
    /// </summary>
    public void AddMetaTimeRemainingRemovedListener(IMetaTimeRemainingRemovedListener value)
    {
        var list = hasMetaTimeRemainingRemovedListener
            ? metaTimeRemainingRemovedListener.value
            : new List<IMetaTimeRemainingRemovedListener>();
        list.Add(value);
        ReplaceMetaTimeRemainingRemovedListener(list);
    }

    /// <summary>
    /// Throws if slot 42 is empty. Otherwise it behaves like the other single-item removals: first
    /// match out, then replace or remove.
    /// </summary>
    public void RemoveMetaTimeRemainingRemovedListener(IMetaTimeRemainingRemovedListener value, bool removeComponentWhenEmpty = true)
    {
        var list = metaTimeRemainingRemovedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveMetaTimeRemainingRemovedListener();
        }
        else
        {
                ReplaceMetaTimeRemainingRemovedListener(list);
        }
    }

    /// <summary>
    /// Holder for slot 43 listeners; the getter throws without one.
    /// </summary>
    public MetaTimeValidationRequestedRemovedListenerComponent metaTimeValidationRequestedRemovedListener => (MetaTimeValidationRequestedRemovedListenerComponent) GetComponent(MetaTimeValidationRequestedRemovedListenerComponentId);

    public bool hasMetaTimeValidationRequestedRemovedListener => HasComponent(MetaTimeValidationRequestedRemovedListenerComponentId);

    public void AddMetaTimeValidationRequestedRemovedListener(List<IMetaTimeValidationRequestedRemovedListener> newValue)
    {
        var index = MetaTimeValidationRequestedRemovedListenerComponentId;
        var component = (MetaTimeValidationRequestedRemovedListenerComponent) CreateComponent(index, typeof(MetaTimeValidationRequestedRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMetaTimeValidationRequestedRemovedListener(List<IMetaTimeValidationRequestedRemovedListener> newValue)
    {
        var index = MetaTimeValidationRequestedRemovedListenerComponentId;
        var component = (MetaTimeValidationRequestedRemovedListenerComponent) CreateComponent(index, typeof(MetaTimeValidationRequestedRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMetaTimeValidationRequestedRemovedListener() => RemoveComponent(MetaTimeValidationRequestedRemovedListenerComponentId);
    
    /// <summary>
    /// Adds to the slot 43 list, creating it when absent, and reinstalls it so observers are
    /// notified.
    /// </summary>
    public void AddMetaTimeValidationRequestedRemovedListener(IMetaTimeValidationRequestedRemovedListener value)
    {
        var list = hasMetaTimeValidationRequestedRemovedListener
            ? metaTimeValidationRequestedRemovedListener.value
            : new List<IMetaTimeValidationRequestedRemovedListener>();
        list.Add(value);
        ReplaceMetaTimeValidationRequestedRemovedListener(list);
    }

    /// <summary>
    /// Requires slot 43 filled. Passing false for the flag keeps an empty-list holder in place.
    /// </summary>
    public void RemoveMetaTimeValidationRequestedRemovedListener(IMetaTimeValidationRequestedRemovedListener value, bool removeComponentWhenEmpty = true)
    {
        var list = metaTimeValidationRequestedRemovedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveMetaTimeValidationRequestedRemovedListener();
        }
        else
        {
                ReplaceMetaTimeValidationRequestedRemovedListener(list);
        }
    }

    /// <summary>
    /// Holder for slot 44 listeners, exposing the live list.
    /// </summary>
    public MetaTimeValidationStatusListenerComponent metaTimeValidationStatusListener => (MetaTimeValidationStatusListenerComponent) GetComponent(MetaTimeValidationStatusListenerComponentId);

    public bool hasMetaTimeValidationStatusListener => HasComponent(MetaTimeValidationStatusListenerComponentId);

    public void AddMetaTimeValidationStatusListener(List<IMetaTimeValidationStatusListener> newValue)
    {
        var index = MetaTimeValidationStatusListenerComponentId;
        var component = (MetaTimeValidationStatusListenerComponent) CreateComponent(index, typeof(MetaTimeValidationStatusListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMetaTimeValidationStatusListener(List<IMetaTimeValidationStatusListener> newValue)
    {
        var index = MetaTimeValidationStatusListenerComponentId;
        var component = (MetaTimeValidationStatusListenerComponent) CreateComponent(index, typeof(MetaTimeValidationStatusListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMetaTimeValidationStatusListener() => RemoveComponent(MetaTimeValidationStatusListenerComponentId);
    
    /// <summary>
    /// Single-item add for slot 44, building the list on first use.
    /// </summary>
    public void AddMetaTimeValidationStatusListener(IMetaTimeValidationStatusListener value)
    {
        var list = hasMetaTimeValidationStatusListener
            ? metaTimeValidationStatusListener.value
            : new List<IMetaTimeValidationStatusListener>();
        list.Add(value);
        ReplaceMetaTimeValidationStatusListener(list);
    }

    /// <summary>
    /// Removes the first equal listener from slot 44 and reinstalls or drops the holder. It throws
    /// if none exists.
    /// </summary>
    public void RemoveMetaTimeValidationStatusListener(IMetaTimeValidationStatusListener value, bool removeComponentWhenEmpty = true)
    {
        var list = metaTimeValidationStatusListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveMetaTimeValidationStatusListener();
        }
        else
        {
                ReplaceMetaTimeValidationStatusListener(list);
        }
    }

    /// <summary>
    /// Holder for slot 45, the last listener slot; read only after hasMetaUiHandlerListener.
    /// </summary>
    public MetaUiHandlerListenerComponent metaUiHandlerListener => (MetaUiHandlerListenerComponent) GetComponent(MetaUiHandlerListenerComponentId);

    public bool hasMetaUiHandlerListener => HasComponent(MetaUiHandlerListenerComponentId);

    public void AddMetaUiHandlerListener(List<IMetaUiHandlerListener> newValue)
    {
        var index = MetaUiHandlerListenerComponentId;
        var component = (MetaUiHandlerListenerComponent) CreateComponent(index, typeof(MetaUiHandlerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMetaUiHandlerListener(List<IMetaUiHandlerListener> newValue)
    {
        var index = MetaUiHandlerListenerComponentId;
        var component = (MetaUiHandlerListenerComponent) CreateComponent(index, typeof(MetaUiHandlerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMetaUiHandlerListener() => RemoveComponent(MetaUiHandlerListenerComponentId);
    
    /// <summary>
    /// Appends to the slot 45 list or creates it, then reinstalls it through Replace.
    /// </summary>
    public void AddMetaUiHandlerListener(IMetaUiHandlerListener value)
    {
        var list = hasMetaUiHandlerListener
            ? metaUiHandlerListener.value
            : new List<IMetaUiHandlerListener>();
        list.Add(value);
        ReplaceMetaUiHandlerListener(list);
    }

    /// <summary>
    /// Slot 45 must be filled. Example: [h] with the default flag → empty → holder removed; [h]
    /// with false → empty holder kept.
    /// </summary>
    public void RemoveMetaUiHandlerListener(IMetaUiHandlerListener value, bool removeComponentWhenEmpty = true)
    {
        var list = metaUiHandlerListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0)
        {
                RemoveMetaUiHandlerListener();
        }
        else
        {
                ReplaceMetaUiHandlerListener(list);
        }
    }

    /// <summary>
    /// The stored bool is read as music.isSelected, and only after hasMusic, since the getter
    /// throws otherwise.
    /// </summary>
    public MusicComponent music => (MusicComponent) GetComponent(MusicComponentId);

    public bool hasMusic => HasComponent(MusicComponentId);

    /// <summary>
    /// Stores the bool in isSelected, then adds. It throws if slot 46 is already filled.
    /// </summary>
    public void AddMusic(bool newIsSelected)
    {
        var index = MusicComponentId;
        var component = (MusicComponent) CreateComponent(index, typeof(MusicComponent));
        component.isSelected = newIsSelected;
        AddComponent(index, component);
    }

    /// <summary>
    /// Installs a fresh holder with newIsSelected, firing replaced even when the bool is unchanged.
    /// </summary>
    public void ReplaceMusic(bool newIsSelected)
    {
        var index = MusicComponentId;
        var component = (MusicComponent) CreateComponent(index, typeof(MusicComponent));
        component.isSelected = newIsSelected;
        ReplaceComponent(index, component);
    }

    public void RemoveMusic() => RemoveComponent(MusicComponentId);

    /// <summary>
    /// Slot 47 flag, added or removed only when the requested value differs from the current one.
    /// </summary>
    public bool isNew
    {
        get => HasComponent(NewComponentId);
        set
        {
            if (value != isNew)
            {
                var index = NewComponentId;
                
                if (value)
                {
                    // Pooled NewComponent instances from slot 47 are reused before the static one.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                        ? componentPool.Pop()
                        : newComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback NewComponent for slot 47.
    /// </summary>
    static readonly NewComponent newComponent = new NewComponent();

    /// <summary>
    /// Read notification.isSelected only when hasNotification is true.
    /// </summary>
    public NotificationComponent notification => (NotificationComponent) GetComponent(NotificationComponentId);

    public bool hasNotification => HasComponent(NotificationComponentId);

    /// <summary>
    /// Stores the bool in isSelected before the add. Entitas rejects the call when slot 48 is
    /// already filled.
    /// </summary>
    public void AddNotification(bool newIsSelected)
    {
        var index = NotificationComponentId;
        var component = (NotificationComponent) CreateComponent(index, typeof(NotificationComponent));
        component.isSelected = newIsSelected;
        AddComponent(index, component);
    }

    public void ReplaceNotification(bool newIsSelected)
    {
        var index = NotificationComponentId;
        var component = (NotificationComponent) CreateComponent(index, typeof(NotificationComponent));
        component.isSelected = newIsSelected;
        ReplaceComponent(index, component);
    }

    public void RemoveNotification() => RemoveComponent(NotificationComponentId);

    /// <summary>
    /// Getter for the four-field record in slot 49. It throws when the slot is empty.
    /// </summary>
    public OpeningChestComponent openingChest => (OpeningChestComponent) GetComponent(OpeningChestComponentId);

    public bool hasOpeningChest => HasComponent(OpeningChestComponentId);

    /// <summary>
    /// All four fields are set before the add. The Guid is a value type, so the component holds its
    /// own copy; the string and slot index are stored unchecked.
    /// </summary>
    public void AddOpeningChest(System.Guid newId, ChestType newType, int newSlotIdx, string newIdGiver)
    {
        var index = OpeningChestComponentId;
        var component = (OpeningChestComponent) CreateComponent(index, typeof(OpeningChestComponent));
        component.id = newId;
        component.type = newType;
        component.slotIdx = newSlotIdx;
        component.idGiver = newIdGiver;
        AddComponent(index, component);
    }

    /// <summary>
    /// Writes all four fields on a new instance and replaces or adds it. There is no partial update
    /// of a single field.
    /// </summary>
    public void ReplaceOpeningChest(System.Guid newId, ChestType newType, int newSlotIdx, string newIdGiver)
    {
        var index = OpeningChestComponentId;
        var component = (OpeningChestComponent) CreateComponent(index, typeof(OpeningChestComponent));
        component.id = newId;
        component.type = newType;
        component.slotIdx = newSlotIdx;
        component.idGiver = newIdGiver;
        ReplaceComponent(index, component);
    }

    public void RemoveOpeningChest() => RemoveComponent(OpeningChestComponentId);

    /// <summary>
    /// Getter for the slot 50 record holding a Transform and a bool.
    /// </summary>
    public ParentComponent parent => (ParentComponent) GetComponent(ParentComponentId);

    public bool hasParent => HasComponent(ParentComponentId);

    /// <summary>
    /// Stores the Transform reference and worldPositionStays together before adding. No null check
    /// is made on the Transform.
    /// </summary>
    public void AddParent(Transform newValue, bool newWorldPositionStays)
    {
        var index = ParentComponentId;
        var component = (ParentComponent) CreateComponent(index, typeof(ParentComponent));
        component.value = newValue;
        component.worldPositionStays = newWorldPositionStays;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces both fields at once; to keep the current flag, pass parent.worldPositionStays back
    /// in.
    /// </summary>
    public void ReplaceParent(Transform newValue, bool newWorldPositionStays)
    {
        var index = ParentComponentId;
        var component = (ParentComponent) CreateComponent(index, typeof(ParentComponent));
        component.value = newValue;
        component.worldPositionStays = newWorldPositionStays;
        ReplaceComponent(index, component);
    }

    public void RemoveParent() => RemoveComponent(ParentComponentId);

    /// <summary>
    /// Slot 51 flag with change-guarded add and remove.
    /// </summary>
    public bool isPoolView
    {
        get => HasComponent(PoolViewComponentId);
        set
        {
            if (value != isPoolView)
            {
                var index = PoolViewComponentId;
                
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                        ? componentPool.Pop()
                        : poolViewComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Fallback PoolViewComponent for slot 51.
    /// </summary>
    static readonly PoolViewComponent poolViewComponent = new PoolViewComponent();

    /// <summary>
    /// Slot 52 flag; setting it to its current value touches nothing.
    /// </summary>
    public bool isRank
    {
        get => HasComponent(RankComponentId);
        set
        {
            if (value != isRank)
            {
                var index = RankComponentId;
                
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                        ? componentPool.Pop()
                        : rankComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback RankComponent for slot 52.
    /// </summary>
    static readonly RankComponent rankComponent = new RankComponent();

    /// <summary>
    /// Slot 53 flag. Like the other flags, it exists only as presence or absence of the component.
    /// </summary>
    public bool isReplaced
    {
        get => HasComponent(ReplacedComponentId);
        set
        {
            if (value != isReplaced)
            {
                var index = ReplacedComponentId;
                
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                        ? componentPool.Pop()
                        : replacedComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Fallback ReplacedComponent for slot 53.
    /// </summary>
    static readonly ReplacedComponent replacedComponent = new ReplacedComponent();

    /// <summary>
    /// Read chestGiverID through this only after hasResultScreenChest.
    /// </summary>
    public ResultScreenChestComponent resultScreenChest => (ResultScreenChestComponent) GetComponent(ResultScreenChestComponentId);

    public bool hasResultScreenChest => HasComponent(ResultScreenChestComponentId);

    /// <summary>
    /// Stores the string in chestGiverID as given, then adds. It throws if slot 54 is already
    /// filled.
    /// </summary>
    public void AddResultScreenChest(string newChestGiverID)
    {
        var index = ResultScreenChestComponentId;
        var component = (ResultScreenChestComponent) CreateComponent(index, typeof(ResultScreenChestComponent));
        component.chestGiverID = newChestGiverID;
        AddComponent(index, component);
    }

    public void ReplaceResultScreenChest(string newChestGiverID)
    {
        var index = ResultScreenChestComponentId;
        var component = (ResultScreenChestComponent) CreateComponent(index, typeof(ResultScreenChestComponent));
        component.chestGiverID = newChestGiverID;
        ReplaceComponent(index, component);
    }

    public void RemoveResultScreenChest() => RemoveComponent(ResultScreenChestComponentId);

    /// <summary>
    /// The field is called type; read it as settingsType.type.
    /// </summary>
    public SettingsTypeComponent settingsType => (SettingsTypeComponent) GetComponent(SettingsTypeComponentId);

    public bool hasSettingsType => HasComponent(SettingsTypeComponentId);

    /// <summary>
    /// Stores the SettingsType value and adds the component. Use ReplaceSettingsType if one may
    /// already be present.
    /// </summary>
    public void AddSettingsType(SettingsType newType)
    {
        var index = SettingsTypeComponentId;
        var component = (SettingsTypeComponent) CreateComponent(index, typeof(SettingsTypeComponent));
        component.type = newType;
        AddComponent(index, component);
    }

    public void ReplaceSettingsType(SettingsType newType)
    {
        var index = SettingsTypeComponentId;
        var component = (SettingsTypeComponent) CreateComponent(index, typeof(SettingsTypeComponent));
        component.type = newType;
        ReplaceComponent(index, component);
    }

    public void RemoveSettingsType() => RemoveComponent(SettingsTypeComponentId);

    /// <summary>
    /// Getter for the int held in slot 56. It throws when the slot is empty.
    /// </summary>
    public SiblingIndexComponent siblingIndex => (SiblingIndexComponent) GetComponent(SiblingIndexComponentId);

    public bool hasSiblingIndex => HasComponent(SiblingIndexComponentId);

    /// <summary>
    /// Stores the int without a range check, so negative values are kept as given.
    /// </summary>
    public void AddSiblingIndex(int newValue)
    {
        var index = SiblingIndexComponentId;
        var component = (SiblingIndexComponent) CreateComponent(index, typeof(SiblingIndexComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Example: with 2 held, ReplaceSiblingIndex(0) installs 0, pools the old holder and fires
    /// replaced.
    /// </summary>
    public void ReplaceSiblingIndex(int newValue)
    {
        var index = SiblingIndexComponentId;
        var component = (SiblingIndexComponent) CreateComponent(index, typeof(SiblingIndexComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSiblingIndex() => RemoveComponent(SiblingIndexComponentId);

    /// <summary>
    /// Read sounds.isSelected only after hasSounds.
    /// </summary>
    public SoundsComponent sounds => (SoundsComponent) GetComponent(SoundsComponentId);

    public bool hasSounds => HasComponent(SoundsComponentId);

    /// <summary>
    /// Stores the bool and adds. Entitas throws when slot 57 is already occupied.
    /// </summary>
    public void AddSounds(bool newIsSelected)
    {
        var index = SoundsComponentId;
        var component = (SoundsComponent) CreateComponent(index, typeof(SoundsComponent));
        component.isSelected = newIsSelected;
        AddComponent(index, component);
    }

    public void ReplaceSounds(bool newIsSelected)
    {
        var index = SoundsComponentId;
        var component = (SoundsComponent) CreateComponent(index, typeof(SoundsComponent));
        component.isSelected = newIsSelected;
        ReplaceComponent(index, component);
    }

    public void RemoveSounds() => RemoveComponent(SoundsComponentId);

    /// <summary>
    /// Slot 58 flag; true adds and false removes, each only on a change.
    /// </summary>
    public bool isStartOpenChest
    {
        get => HasComponent(StartOpenChestComponentId);
        set
        {
            if (value != isStartOpenChest)
            {
                var index = StartOpenChestComponentId;
                
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                        ? componentPool.Pop()
                        : startOpenChestComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Fallback StartOpenChestComponent for slot 58.
    /// </summary>
    static readonly StartOpenChestComponent startOpenChestComponent = new StartOpenChestComponent();

    /// <summary>
    /// Getter for the float in slot 59; it throws on an empty slot.
    /// </summary>
    public TimeRemainingComponent timeRemaining => (TimeRemainingComponent) GetComponent(TimeRemainingComponentId);

    public bool hasTimeRemaining => HasComponent(TimeRemainingComponentId);

    /// <summary>
    /// Stores the float unchecked; zero or negative values are accepted here.
    /// </summary>
    public void AddTimeRemaining(float newValue)
    {
        var index = TimeRemainingComponentId;
        var component = (TimeRemainingComponent) CreateComponent(index, typeof(TimeRemainingComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each call installs a new holder and fires an event, so calling it every frame produces a
    /// replaced event every frame.
    /// </summary>
    public void ReplaceTimeRemaining(float newValue)
    {
        var index = TimeRemainingComponentId;
        var component = (TimeRemainingComponent) CreateComponent(index, typeof(TimeRemainingComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTimeRemaining() => RemoveComponent(TimeRemainingComponentId);

    /// <summary>
    /// Slot 60 flag using the same guarded toggle as isActive.
    /// </summary>
    public bool isTimeValidationRequested
    {
        get => HasComponent(TimeValidationRequestedComponentId);
        set
        {
            if (value != isTimeValidationRequested)
            {
                var index = TimeValidationRequestedComponentId;
                
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                        ? componentPool.Pop()
                        : timeValidationRequestedComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for slot 60.
    /// </summary>
    static readonly TimeValidationRequestedComponent timeValidationRequestedComponent = new TimeValidationRequestedComponent();

    /// <summary>
    /// Getter for the TimeValidationStatus stored in slot 61.
    /// </summary>
    public TimeValidationStatusComponent timeValidationStatus => (TimeValidationStatusComponent) GetComponent(TimeValidationStatusComponentId);

    public bool hasTimeValidationStatus => HasComponent(TimeValidationStatusComponentId);

    /// <summary>
    /// Stores the status before the add; it fails if a status is already present.
    /// </summary>
    public void AddTimeValidationStatus(TimeValidationStatus newValue)
    {
        var index = TimeValidationStatusComponentId;
        var component = (TimeValidationStatusComponent) CreateComponent(index, typeof(TimeValidationStatusComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTimeValidationStatus(TimeValidationStatus newValue)
    {
        var index = TimeValidationStatusComponentId;
        var component = (TimeValidationStatusComponent) CreateComponent(index, typeof(TimeValidationStatusComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTimeValidationStatus() => RemoveComponent(TimeValidationStatusComponentId);

    /// <summary>
    /// The field is named handler; read it as uiHandler.handler after hasUiHandler.
    /// </summary>
    public UiHandlerComponent uiHandler => (UiHandlerComponent) GetComponent(UiHandlerComponentId);

    public bool hasUiHandler => HasComponent(UiHandlerComponentId);

    /// <summary>
    /// Stores the UiEntity reference as given, with no null check, then adds.
    /// </summary>
    public void AddUiHandler(UiEntity newHandler)
    {
        var index = UiHandlerComponentId;
        var component = (UiHandlerComponent) CreateComponent(index, typeof(UiHandlerComponent));
        component.handler = newHandler;
        AddComponent(index, component);
    }

    /// <summary>
    /// Points slot 62 at a new UiEntity and fires replaced, or added on an empty slot.
    /// </summary>
    public void ReplaceUiHandler(UiEntity newHandler)
    {
        var index = UiHandlerComponentId;
        var component = (UiHandlerComponent) CreateComponent(index, typeof(UiHandlerComponent));
        component.handler = newHandler;
        ReplaceComponent(index, component);
    }

    public void RemoveUiHandler() => RemoveComponent(UiHandlerComponentId);

    /// <summary>
    /// Read vibration.isSelected only when hasVibration is true.
    /// </summary>
    public VibrationComponent vibration => (VibrationComponent) GetComponent(VibrationComponentId);

    public bool hasVibration => HasComponent(VibrationComponentId);

    /// <summary>
    /// Stores the bool in isSelected, then adds; it throws if slot 63 is already filled.
    /// </summary>
    public void AddVibration(bool newIsSelected)
    {
        var index = VibrationComponentId;
        var component = (VibrationComponent) CreateComponent(index, typeof(VibrationComponent));
        component.isSelected = newIsSelected;
        AddComponent(index, component);
    }

    public void ReplaceVibration(bool newIsSelected)
    {
        var index = VibrationComponentId;
        var component = (VibrationComponent) CreateComponent(index, typeof(VibrationComponent));
        component.isSelected = newIsSelected;
        ReplaceComponent(index, component);
    }

    public void RemoveVibration() => RemoveComponent(VibrationComponentId);

    /// <summary>
    /// Getter for the IView in slot 64, the highest index; it throws when empty.
    /// </summary>
    public ViewComponent view => (ViewComponent) GetComponent(ViewComponentId);

    public bool hasView => HasComponent(ViewComponentId);

    /// <summary>
    /// Stores the IView reference unchecked and adds it. A second add without removal throws in
    /// Entitas.
    /// </summary>
    public void AddView(IView newValue)
    {
        var index = ViewComponentId;
        var component = (ViewComponent) CreateComponent(index, typeof(ViewComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the stored IView, or adds it on an empty slot, firing the matching entity event.
    /// </summary>
    public void ReplaceView(IView newValue)
    {
        var index = ViewComponentId;
        var component = (ViewComponent) CreateComponent(index, typeof(ViewComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws in Entitas if no view is present, so check hasView first when unsure.
    /// </summary>
    public void RemoveView() => RemoveComponent(ViewComponentId);
}
