/*
 * Extends the Entitas base entity for the game context with named, typed members over its
 * integer-indexed component slots, numbered 0 to 70. Data components go through Add, Replace and
 * Remove methods: each gets an instance from CreateComponent, fills its fields and passes it to
 * the base entity. Flag components are booleans whose setters go through SetFlag, with one static
 * fallback instance per flag. Listener components hold a List of callbacks; their single-listener
 * overloads grow or shrink that list, then replace or remove the component. Each member hard-codes
 * its slot number, so a component's getter, has-check and mutators must agree on it.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

/// <summary>
/// Sealed, so no subclass can override these members. Every accessor below reaches component
/// storage only through the base Entity's HasComponent, GetComponent, CreateComponent,
/// AddComponent, ReplaceComponent, RemoveComponent and GetComponentPool, so the base class enforces
/// the presence and enabled-state rules.
/// </summary>
public sealed class GameEntity : Entity, IAdsEntity, IBlurrableEntity, ITimeScaleTarget, ITimeValidationRequester, IDestroyableEntity, IParentableEntity, IViewableEntity, IAdsRequestedEntity, IAdsResultEntity, IAssetEntity, IAssetLoadedEntity, IBlurEntity, IBlurOrderEntity, ICurveEntity, IDestroyedEntity, IFinishedEntity, IGameModeEntity, IGameNotificationUpdateEntity, IHandlerEntity, ILeagueEntity, INameEntity, IParentEntity, IPlaceEntity, IPlayerEntity, IPoolViewEntity, ITimeRemainingEntity, ITimeScaleEntity, ITimeValidationRequestedEntity, ITimeValidationStatusEntity, IUiHandlerEntity, IViewEntity {

    /// <summary>
    /// There is one shared instance per flag component, twelve in all, and every GameEntity uses
    /// the same objects. A flag component carries no fields, so one object can sit in many entities
    /// at once. SetFlag uses these only when the pool for that index has nothing to hand back.
    /// </summary>
    static readonly AdsRequestedComponent adsRequestedComponent = new AdsRequestedComponent();
    static readonly AssetLoadedComponent assetLoadedComponent = new AssetLoadedComponent();
    static readonly BlurComponent blurComponent = new BlurComponent();
    static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();
    static readonly FinishedComponent finishedComponent = new FinishedComponent();
    static readonly GameFocusComponent gameFocusComponent = new GameFocusComponent();
    static readonly GameNotificationUpdateComponent gameNotificationUpdateComponent = new GameNotificationUpdateComponent();
    static readonly GamePauseComponent gamePauseComponent = new GamePauseComponent();
    static readonly PlayerComponent playerComponent = new PlayerComponent();
    static readonly PoolViewComponent poolViewComponent = new PoolViewComponent();
    static readonly SessionComponent sessionComponent = new SessionComponent();
    static readonly TimeValidationRequestedComponent timeValidationRequestedComponent = new TimeValidationRequestedComponent();

    /// <summary>
    /// Turns a boolean into presence or absence of the component at index. True adds a component
    /// and false removes it. sharedComponent is the static instance to use when the pool is empty.
    /// Each of the twelve flag setters in this class calls this with its own index and its own
    /// static instance.
    /// </summary>
    void SetFlag(int index, bool value, IComponent sharedComponent) {
        // Returning when the entity already matches the requested state makes the setters
        // idempotent. Without it, setting isDestroyed to true on an entity that already has index
        // 19 would reach AddComponent, which in Entitas throws for a duplicate component. Setting
        // false on an entity lacking the flag would likewise reach RemoveComponent, which throws
        // for an absent one.
        if (value == HasComponent(index)) {
            return;
        }
        if (value) {
            // This is the per-index stack of spare components that the base entity shares with its
            // context. In Entitas, removing or replacing a component pushes the old instance onto
            // the stack for that index.
            var componentPool = GetComponentPool(index);
            // Example: the first time isPlayer is set to true, the stack for index 55 is empty, so
            // playerComponent is added. After a later false, that instance sits in the stack and
            // the next true pops it. Either branch yields an object of the flag's own type,
            // because each stack holds only components from its own index.
            var component = componentPool.Count > 0 ? componentPool.Pop() : sharedComponent;
            AddComponent(index, component);
        } else {
            // Reached only when the component is present, because of the early return, so the
            // absent-component error from RemoveComponent cannot happen on this path.
            RemoveComponent(index);
        }
    }

    // ActiveGameMode
    public ActiveGameModeComponent activeGameMode { get { return (ActiveGameModeComponent)GetComponent(0); } }
    /// <summary>
    /// The typed getter above casts GetComponent(0), which in Entitas throws when the slot is
    /// empty. Check this property first wherever presence is uncertain; every data and listener
    /// component in this class follows the same getter-plus-has pair.
    /// </summary>
    public bool hasActiveGameMode { get { return HasComponent(0); } }

    /// <summary>
    /// Add requires slot 0 to be empty; Entitas throws if the entity already has the component, or
    /// if the entity has been destroyed. Use ReplaceActiveGameMode to set a value whether or not
    /// one is present.
    /// </summary>
    public void AddActiveGameMode(GameMode newValue) {
        var index = 0;
        // CreateComponent pops a pooled instance for index 0 when one exists and otherwise
        // constructs a new one. A pooled instance can still carry an earlier value, so the field
        // is assigned before the component is handed to the base entity.
        var component = (ActiveGameModeComponent)CreateComponent(index, typeof(ActiveGameModeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a separate component instead of editing the current one in place. In Entitas,
    /// ReplaceComponent adds it when slot 0 is empty. Otherwise it swaps it in, returns the
    /// previous instance to the pool and raises the replaced event that reactive systems and groups
    /// observe.
    /// </summary>
    public void ReplaceActiveGameMode(GameMode newValue) {
        var index = 0;
        var component = (ActiveGameModeComponent)CreateComponent(index, typeof(ActiveGameModeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Slot 0 must be present, because Entitas throws when removing an absent component. The
    /// removed instance goes back to the pool, where a later CreateComponent for index 0 can pop
    /// it.
    /// </summary>
    public void RemoveActiveGameMode() { RemoveComponent(0); }

    // AdsRequested
    public bool isAdsRequested {
        // The flag's state is nothing but presence of slot 1; no field is read.
        get { return HasComponent(1); }
        // Assigning the same value twice does nothing the second time, because SetFlag compares it
        // against HasComponent first.
        set { SetFlag(1, value, adsRequestedComponent); }
    }

    // AdsResult
    public AdsResultComponent adsResult { get { return (AdsResultComponent)GetComponent(2); } }
    public bool hasAdsResult { get { return HasComponent(2); } }

    /// <summary>
    /// AdsResult stores a value of AdsResultComponent.Type, an enum nested inside the component
    /// class itself, so callers name it through that class.
    /// </summary>
    public void AddAdsResult(AdsResultComponent.Type newValue) {
        var index = 2;
        var component = (AdsResultComponent)CreateComponent(index, typeof(AdsResultComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAdsResult(AdsResultComponent.Type newValue) {
        var index = 2;
        var component = (AdsResultComponent)CreateComponent(index, typeof(AdsResultComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAdsResult() { RemoveComponent(2); }

    // AnyGameNotificationListener
    public AnyGameNotificationListenerComponent anyGameNotificationListener { get { return (AnyGameNotificationListenerComponent)GetComponent(3); } }
    public bool hasAnyGameNotificationListener { get { return HasComponent(3); } }

    /// <summary>
    /// The list passed in becomes the component's value by reference. Later changes the caller
    /// makes to that same List object are visible through anyGameNotificationListener.value without
    /// any Replace.
    /// </summary>
    public void AddAnyGameNotificationListener(List<IAnyGameNotificationListener> newValue) {
        var index = 3;
        var component = (AnyGameNotificationListenerComponent)CreateComponent(index, typeof(AnyGameNotificationListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyGameNotificationListener(List<IAnyGameNotificationListener> newValue) {
        var index = 3;
        var component = (AnyGameNotificationListenerComponent)CreateComponent(index, typeof(AnyGameNotificationListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyGameNotificationListener() { RemoveComponent(3); }

    /// <summary>
    /// Single-listener overload. It appends to the current list, or to a new list when slot 3 is
    /// empty, and then always calls Replace, which covers both the first add and later ones.
    /// Example: with no component, adding A leaves slot 3 holding [A]. Adding B mutates that same
    /// list to [A, B] and swaps in a new component pointing at it.
    /// </summary>
    public void AddAnyGameNotificationListener(IAnyGameNotificationListener value) {
        var listeners = hasAnyGameNotificationListener ? anyGameNotificationListener.value : new List<IAnyGameNotificationListener>();
        listeners.Add(value);
        ReplaceAnyGameNotificationListener(listeners);
    }

    public void RemoveAnyGameNotificationListener(IAnyGameNotificationListener value, bool removeComponentWhenEmpty = true) {
        // Requires slot 3 to be present, because the getter throws when it is empty. Calling this
        // before any listener was ever added fails instead of doing nothing.
        var listeners = anyGameNotificationListener.value;
        // List.Remove drops only the first matching entry and returns false when value is absent.
        // Removing a listener that was never registered therefore leaves the list unchanged, but
        // it still goes through the branch below. A listener added twice stays registered until it
        // is removed twice.
        listeners.Remove(value);
        // Example: with [A, B], removing A leaves [B] and the component is replaced. Removing B
        // leaves an empty list, and with the default true slot 3 is removed, so
        // hasAnyGameNotificationListener turns false. Passing false keeps a component that holds
        // an empty list.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyGameNotificationListener();
        } else {
            ReplaceAnyGameNotificationListener(listeners);
        }
    }

    // AnyGameStateListener
    public AnyGameStateListenerComponent anyGameStateListener { get { return (AnyGameStateListenerComponent)GetComponent(4); } }
    public bool hasAnyGameStateListener { get { return HasComponent(4); } }

    public void AddAnyGameStateListener(List<IAnyGameStateListener> newValue) {
        var index = 4;
        var component = (AnyGameStateListenerComponent)CreateComponent(index, typeof(AnyGameStateListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyGameStateListener(List<IAnyGameStateListener> newValue) {
        var index = 4;
        var component = (AnyGameStateListenerComponent)CreateComponent(index, typeof(AnyGameStateListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyGameStateListener() { RemoveComponent(4); }

    /// <summary>
    /// Slot 4 follows the same grow-then-replace steps. A new List is made only while
    /// hasAnyGameStateListener is false, so every listener added after that shares one list object
    /// until the component is removed.
    /// </summary>
    public void AddAnyGameStateListener(IAnyGameStateListener value) {
        var listeners = hasAnyGameStateListener ? anyGameStateListener.value : new List<IAnyGameStateListener>();
        listeners.Add(value);
        ReplaceAnyGameStateListener(listeners);
    }

    /// <summary>
    /// The stored list is mutated before the empty check. When removeComponentWhenEmpty is false,
    /// an empty list survives, and a later AddAnyGameStateListener appends to that same object
    /// instead of creating a new one.
    /// </summary>
    public void RemoveAnyGameStateListener(IAnyGameStateListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyGameStateListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyGameStateListener();
        } else {
            ReplaceAnyGameStateListener(listeners);
        }
    }

    // AnySessionListener
    public AnySessionListenerComponent anySessionListener { get { return (AnySessionListenerComponent)GetComponent(5); } }
    public bool hasAnySessionListener { get { return HasComponent(5); } }

    public void AddAnySessionListener(List<IAnySessionListener> newValue) {
        var index = 5;
        var component = (AnySessionListenerComponent)CreateComponent(index, typeof(AnySessionListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnySessionListener(List<IAnySessionListener> newValue) {
        var index = 5;
        var component = (AnySessionListenerComponent)CreateComponent(index, typeof(AnySessionListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnySessionListener() { RemoveComponent(5); }

    /// <summary>
    /// The list is read from the current component and changed before Replace runs. The component
    /// being replaced therefore also sees the new listener, since both components refer to one
    /// list.
    /// </summary>
    public void AddAnySessionListener(IAnySessionListener value) {
        var listeners = hasAnySessionListener ? anySessionListener.value : new List<IAnySessionListener>();
        listeners.Add(value);
        ReplaceAnySessionListener(listeners);
    }

    public void RemoveAnySessionListener(IAnySessionListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anySessionListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnySessionListener();
        } else {
            ReplaceAnySessionListener(listeners);
        }
    }

    // AnySessionTimeListener
    public AnySessionTimeListenerComponent anySessionTimeListener { get { return (AnySessionTimeListenerComponent)GetComponent(6); } }
    public bool hasAnySessionTimeListener { get { return HasComponent(6); } }

    public void AddAnySessionTimeListener(List<IAnySessionTimeListener> newValue) {
        var index = 6;
        var component = (AnySessionTimeListenerComponent)CreateComponent(index, typeof(AnySessionTimeListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnySessionTimeListener(List<IAnySessionTimeListener> newValue) {
        var index = 6;
        var component = (AnySessionTimeListenerComponent)CreateComponent(index, typeof(AnySessionTimeListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnySessionTimeListener() { RemoveComponent(6); }

    /// <summary>
    /// Replace is called even on the first add, when slot 6 is empty. ReplaceComponent then acts as
    /// an add, so no branch between Add and Replace is needed.
    /// </summary>
    public void AddAnySessionTimeListener(IAnySessionTimeListener value) {
        var listeners = hasAnySessionTimeListener ? anySessionTimeListener.value : new List<IAnySessionTimeListener>();
        listeners.Add(value);
        ReplaceAnySessionTimeListener(listeners);
    }

    /// <summary>
    /// hasAnySessionTimeListener must be true on entry. The empty-list rule is the same as for the
    /// other listener removals, keyed to slot 6.
    /// </summary>
    public void RemoveAnySessionTimeListener(IAnySessionTimeListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anySessionTimeListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnySessionTimeListener();
        } else {
            ReplaceAnySessionTimeListener(listeners);
        }
    }

    // AnyTimeToStartGameListener
    public AnyTimeToStartGameListenerComponent anyTimeToStartGameListener { get { return (AnyTimeToStartGameListenerComponent)GetComponent(7); } }
    public bool hasAnyTimeToStartGameListener { get { return HasComponent(7); } }

    public void AddAnyTimeToStartGameListener(List<IAnyTimeToStartGameListener> newValue) {
        var index = 7;
        var component = (AnyTimeToStartGameListenerComponent)CreateComponent(index, typeof(AnyTimeToStartGameListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyTimeToStartGameListener(List<IAnyTimeToStartGameListener> newValue) {
        var index = 7;
        var component = (AnyTimeToStartGameListenerComponent)CreateComponent(index, typeof(AnyTimeToStartGameListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyTimeToStartGameListener() { RemoveComponent(7); }

    /// <summary>
    /// Slot 7 and slot 8 below keep separate lists. A listener added through one overload is not
    /// present in the other component and must be removed through the matching overload.
    /// </summary>
    public void AddAnyTimeToStartGameListener(IAnyTimeToStartGameListener value) {
        var listeners = hasAnyTimeToStartGameListener ? anyTimeToStartGameListener.value : new List<IAnyTimeToStartGameListener>();
        listeners.Add(value);
        ReplaceAnyTimeToStartGameListener(listeners);
    }

    public void RemoveAnyTimeToStartGameListener(IAnyTimeToStartGameListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyTimeToStartGameListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyTimeToStartGameListener();
        } else {
            ReplaceAnyTimeToStartGameListener(listeners);
        }
    }

    // AnyTimeToStartGameRemovedListener
    public AnyTimeToStartGameRemovedListenerComponent anyTimeToStartGameRemovedListener { get { return (AnyTimeToStartGameRemovedListenerComponent)GetComponent(8); } }
    public bool hasAnyTimeToStartGameRemovedListener { get { return HasComponent(8); } }

    public void AddAnyTimeToStartGameRemovedListener(List<IAnyTimeToStartGameRemovedListener> newValue) {
        var index = 8;
        var component = (AnyTimeToStartGameRemovedListenerComponent)CreateComponent(index, typeof(AnyTimeToStartGameRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyTimeToStartGameRemovedListener(List<IAnyTimeToStartGameRemovedListener> newValue) {
        var index = 8;
        var component = (AnyTimeToStartGameRemovedListenerComponent)CreateComponent(index, typeof(AnyTimeToStartGameRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyTimeToStartGameRemovedListener() { RemoveComponent(8); }

    public void AddAnyTimeToStartGameRemovedListener(IAnyTimeToStartGameRemovedListener value) {
        var listeners = hasAnyTimeToStartGameRemovedListener ? anyTimeToStartGameRemovedListener.value : new List<IAnyTimeToStartGameRemovedListener>();
        listeners.Add(value);
        ReplaceAnyTimeToStartGameRemovedListener(listeners);
    }

    /// <summary>
    /// Example: with one listener registered and removeComponentWhenEmpty left at true, removing it
    /// takes the count from 1 to 0. That calls RemoveAnyTimeToStartGameRemovedListener, which
    /// removes slot 8 and returns its component to the pool.
    /// </summary>
    public void RemoveAnyTimeToStartGameRemovedListener(IAnyTimeToStartGameRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyTimeToStartGameRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyTimeToStartGameRemovedListener();
        } else {
            ReplaceAnyTimeToStartGameRemovedListener(listeners);
        }
    }

    // AnyTutorialListener
    public AnyTutorialListenerComponent anyTutorialListener { get { return (AnyTutorialListenerComponent)GetComponent(9); } }
    public bool hasAnyTutorialListener { get { return HasComponent(9); } }

    public void AddAnyTutorialListener(List<IAnyTutorialListener> newValue) {
        var index = 9;
        var component = (AnyTutorialListenerComponent)CreateComponent(index, typeof(AnyTutorialListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyTutorialListener(List<IAnyTutorialListener> newValue) {
        var index = 9;
        var component = (AnyTutorialListenerComponent)CreateComponent(index, typeof(AnyTutorialListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyTutorialListener() { RemoveComponent(9); }

    /// <summary>
    /// Slot 9 holds one listener list and slot 10 holds its paired removed-listener list, following
    /// the layout used at 7 and 8.
    /// </summary>
    public void AddAnyTutorialListener(IAnyTutorialListener value) {
        var listeners = hasAnyTutorialListener ? anyTutorialListener.value : new List<IAnyTutorialListener>();
        listeners.Add(value);
        ReplaceAnyTutorialListener(listeners);
    }

    public void RemoveAnyTutorialListener(IAnyTutorialListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyTutorialListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyTutorialListener();
        } else {
            ReplaceAnyTutorialListener(listeners);
        }
    }

    // AnyTutorialRemovedListener
    public AnyTutorialRemovedListenerComponent anyTutorialRemovedListener { get { return (AnyTutorialRemovedListenerComponent)GetComponent(10); } }
    public bool hasAnyTutorialRemovedListener { get { return HasComponent(10); } }

    public void AddAnyTutorialRemovedListener(List<IAnyTutorialRemovedListener> newValue) {
        var index = 10;
        var component = (AnyTutorialRemovedListenerComponent)CreateComponent(index, typeof(AnyTutorialRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyTutorialRemovedListener(List<IAnyTutorialRemovedListener> newValue) {
        var index = 10;
        var component = (AnyTutorialRemovedListenerComponent)CreateComponent(index, typeof(AnyTutorialRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyTutorialRemovedListener() { RemoveComponent(10); }

    public void AddAnyTutorialRemovedListener(IAnyTutorialRemovedListener value) {
        var listeners = hasAnyTutorialRemovedListener ? anyTutorialRemovedListener.value : new List<IAnyTutorialRemovedListener>();
        listeners.Add(value);
        ReplaceAnyTutorialRemovedListener(listeners);
    }

    /// <summary>
    /// If the last listener is removed with removeComponentWhenEmpty set to false, Replace runs
    /// with an empty list. Slot 10 stays present and hasAnyTutorialRemovedListener remains true, so
    /// code that tests only presence still treats listeners as attached.
    /// </summary>
    public void RemoveAnyTutorialRemovedListener(IAnyTutorialRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyTutorialRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyTutorialRemovedListener();
        } else {
            ReplaceAnyTutorialRemovedListener(listeners);
        }
    }

    // Asset
    public AssetComponent asset { get { return (AssetComponent)GetComponent(11); } }
    public bool hasAsset { get { return HasComponent(11); } }

    /// <summary>
    /// AssetComponent's field is named name rather than value, so readers use asset.name. Adding
    /// while slot 11 is already filled throws; ReplaceAsset changes the name in either case.
    /// </summary>
    public void AddAsset(string newName) {
        var index = 11;
        var component = (AssetComponent)CreateComponent(index, typeof(AssetComponent));
        component.name = newName;
        AddComponent(index, component);
    }

    public void ReplaceAsset(string newName) {
        var index = 11;
        var component = (AssetComponent)CreateComponent(index, typeof(AssetComponent));
        component.name = newName;
        ReplaceComponent(index, component);
    }

    public void RemoveAsset() { RemoveComponent(11); }

    // AssetLoaded
    public bool isAssetLoaded {
        get { return HasComponent(12); }
        // Slot 12. Setting false removes the component and puts it in the shared pool. The next
        // true on any entity using that pool may pop it instead of falling back to
        // assetLoadedComponent.
        set { SetFlag(12, value, assetLoadedComponent); }
    }

    // Blur
    public bool isBlur {
        get { return HasComponent(13); }
        // Blur is a flag at slot 13, while its ordering is a separate int component at slot 14, so
        // an entity can carry either one without the other.
        set { SetFlag(13, value, blurComponent); }
    }

    // BlurOrder
    public BlurOrderComponent blurOrder { get { return (BlurOrderComponent)GetComponent(14); } }
    public bool hasBlurOrder { get { return HasComponent(14); } }

    /// <summary>
    /// Any int is accepted, including negatives; nothing here checks a range or compares it against
    /// other entities' orders.
    /// </summary>
    public void AddBlurOrder(int newValue) {
        var index = 14;
        var component = (BlurOrderComponent)CreateComponent(index, typeof(BlurOrderComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceBlurOrder(int newValue) {
        var index = 14;
        var component = (BlurOrderComponent)CreateComponent(index, typeof(BlurOrderComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBlurOrder() { RemoveComponent(14); }

    // CarAnalytics
    public CarAnalyticsComponent carAnalytics { get { return (CarAnalyticsComponent)GetComponent(15); } }
    public bool hasCarAnalytics { get { return HasComponent(15); } }

    /// <summary>
    /// All three fields are written before AddComponent, so anything reacting to the add sees a
    /// fully filled component. Note that the parameter newName is a CarType, not a string.
    /// </summary>
    public void AddCarAnalytics(CarType newName, int newLevel, CarClassType newClassType) {
        var index = 15;
        var component = (CarAnalyticsComponent)CreateComponent(index, typeof(CarAnalyticsComponent));
        component.name = newName;
        component.level = newLevel;
        component.classType = newClassType;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace always sets all three fields. Changing only the level still means passing the
    /// current name and class type along with it.
    /// </summary>
    public void ReplaceCarAnalytics(CarType newName, int newLevel, CarClassType newClassType) {
        var index = 15;
        var component = (CarAnalyticsComponent)CreateComponent(index, typeof(CarAnalyticsComponent));
        component.name = newName;
        component.level = newLevel;
        component.classType = newClassType;
        ReplaceComponent(index, component);
    }

    public void RemoveCarAnalytics() { RemoveComponent(15); }

    // Curve
    public CurveComponent curve { get { return (CurveComponent)GetComponent(16); } }
    public bool hasCurve { get { return HasComponent(16); } }

    /// <summary>
    /// The AnimationCurve is stored by reference. Later edits to that curve object show through
    /// curve.value without a Replace, and such edits raise no replaced event.
    /// </summary>
    public void AddCurve(AnimationCurve newValue) {
        var index = 16;
        var component = (CurveComponent)CreateComponent(index, typeof(CurveComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCurve(AnimationCurve newValue) {
        var index = 16;
        var component = (CurveComponent)CreateComponent(index, typeof(CurveComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCurve() { RemoveComponent(16); }

    // CurveTime
    public CurveTimeComponent curveTime { get { return (CurveTimeComponent)GetComponent(17); } }
    public bool hasCurveTime { get { return HasComponent(17); } }

    /// <summary>
    /// CurveTime at slot 17 is separate from Curve at slot 16: either can be present alone, and
    /// nothing here clamps the float to the curve's key range.
    /// </summary>
    public void AddCurveTime(float newValue) {
        var index = 17;
        var component = (CurveTimeComponent)CreateComponent(index, typeof(CurveTimeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCurveTime(float newValue) {
        var index = 17;
        var component = (CurveTimeComponent)CreateComponent(index, typeof(CurveTimeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCurveTime() { RemoveComponent(17); }

    // DelayedState
    public DelayedStateComponent delayedState { get { return (DelayedStateComponent)GetComponent(18); } }
    public bool hasDelayedState { get { return HasComponent(18); } }

    /// <summary>
    /// DelayedState holds a GameState in a field named value, separate from the GameState component
    /// at slot 41, whose field is named state. Setting one never touches the other.
    /// </summary>
    public void AddDelayedState(GameState newValue) {
        var index = 18;
        var component = (DelayedStateComponent)CreateComponent(index, typeof(DelayedStateComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceDelayedState(GameState newValue) {
        var index = 18;
        var component = (DelayedStateComponent)CreateComponent(index, typeof(DelayedStateComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDelayedState() { RemoveComponent(18); }

    // Destroyed
    public bool isDestroyed {
        get { return HasComponent(19); }
        // Slot 19. Like the other flag setters, it delegates to SetFlag, with destroyedComponent
        // as the fallback instance when the pool is empty.
        set { SetFlag(19, value, destroyedComponent); }
    }

    // Finished
    public bool isFinished {
        get { return HasComponent(20); }
        // Slot 20. Reading isFinished only tests presence, so a pooled instance and the static
        // finishedComponent are indistinguishable to callers.
        set { SetFlag(20, value, finishedComponent); }
    }

    // GameAdsResultListener
    public GameAdsResultListenerComponent gameAdsResultListener { get { return (GameAdsResultListenerComponent)GetComponent(21); } }
    public bool hasGameAdsResultListener { get { return HasComponent(21); } }

    public void AddGameAdsResultListener(List<IGameAdsResultListener> newValue) {
        var index = 21;
        var component = (GameAdsResultListenerComponent)CreateComponent(index, typeof(GameAdsResultListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameAdsResultListener(List<IGameAdsResultListener> newValue) {
        var index = 21;
        var component = (GameAdsResultListenerComponent)CreateComponent(index, typeof(GameAdsResultListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameAdsResultListener() { RemoveComponent(21); }

    /// <summary>
    /// Slot 21. The list is created on first add and reused after that; removing the last listener
    /// with the default argument clears the slot, so the next add starts a fresh list.
    /// </summary>
    public void AddGameAdsResultListener(IGameAdsResultListener value) {
        var listeners = hasGameAdsResultListener ? gameAdsResultListener.value : new List<IGameAdsResultListener>();
        listeners.Add(value);
        ReplaceGameAdsResultListener(listeners);
    }

    public void RemoveGameAdsResultListener(IGameAdsResultListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameAdsResultListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameAdsResultListener();
        } else {
            ReplaceGameAdsResultListener(listeners);
        }
    }

    // GameAnyFinishedListener
    public GameAnyFinishedListenerComponent gameAnyFinishedListener { get { return (GameAnyFinishedListenerComponent)GetComponent(22); } }
    public bool hasGameAnyFinishedListener { get { return HasComponent(22); } }

    public void AddGameAnyFinishedListener(List<IGameAnyFinishedListener> newValue) {
        var index = 22;
        var component = (GameAnyFinishedListenerComponent)CreateComponent(index, typeof(GameAnyFinishedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameAnyFinishedListener(List<IGameAnyFinishedListener> newValue) {
        var index = 22;
        var component = (GameAnyFinishedListenerComponent)CreateComponent(index, typeof(GameAnyFinishedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameAnyFinishedListener() { RemoveComponent(22); }

    public void AddGameAnyFinishedListener(IGameAnyFinishedListener value) {
        var listeners = hasGameAnyFinishedListener ? gameAnyFinishedListener.value : new List<IGameAnyFinishedListener>();
        listeners.Add(value);
        ReplaceGameAnyFinishedListener(listeners);
    }

    public void RemoveGameAnyFinishedListener(IGameAnyFinishedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameAnyFinishedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameAnyFinishedListener();
        } else {
            ReplaceGameAnyFinishedListener(listeners);
        }
    }

    // GameAnyPlaceListener
    public GameAnyPlaceListenerComponent gameAnyPlaceListener { get { return (GameAnyPlaceListenerComponent)GetComponent(23); } }
    public bool hasGameAnyPlaceListener { get { return HasComponent(23); } }

    public void AddGameAnyPlaceListener(List<IGameAnyPlaceListener> newValue) {
        var index = 23;
        var component = (GameAnyPlaceListenerComponent)CreateComponent(index, typeof(GameAnyPlaceListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameAnyPlaceListener(List<IGameAnyPlaceListener> newValue) {
        var index = 23;
        var component = (GameAnyPlaceListenerComponent)CreateComponent(index, typeof(GameAnyPlaceListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameAnyPlaceListener() { RemoveComponent(23); }

    /// <summary>
    /// This listener list at slot 23 is unrelated to the Place value at slot 54. Changing one
    /// component neither adds nor removes the other.
    /// </summary>
    public void AddGameAnyPlaceListener(IGameAnyPlaceListener value) {
        var listeners = hasGameAnyPlaceListener ? gameAnyPlaceListener.value : new List<IGameAnyPlaceListener>();
        listeners.Add(value);
        ReplaceGameAnyPlaceListener(listeners);
    }

    public void RemoveGameAnyPlaceListener(IGameAnyPlaceListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameAnyPlaceListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameAnyPlaceListener();
        } else {
            ReplaceGameAnyPlaceListener(listeners);
        }
    }

    // GameAnyUiHandlerListener
    public GameAnyUiHandlerListenerComponent gameAnyUiHandlerListener { get { return (GameAnyUiHandlerListenerComponent)GetComponent(24); } }
    public bool hasGameAnyUiHandlerListener { get { return HasComponent(24); } }

    public void AddGameAnyUiHandlerListener(List<IGameAnyUiHandlerListener> newValue) {
        var index = 24;
        var component = (GameAnyUiHandlerListenerComponent)CreateComponent(index, typeof(GameAnyUiHandlerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameAnyUiHandlerListener(List<IGameAnyUiHandlerListener> newValue) {
        var index = 24;
        var component = (GameAnyUiHandlerListenerComponent)CreateComponent(index, typeof(GameAnyUiHandlerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameAnyUiHandlerListener() { RemoveComponent(24); }

    /// <summary>
    /// Slot 24 and slot 48 hold different listener interfaces, IGameAnyUiHandlerListener and
    /// IGameUiHandlerListener. Each kind must be registered and removed through its own overload.
    /// </summary>
    public void AddGameAnyUiHandlerListener(IGameAnyUiHandlerListener value) {
        var listeners = hasGameAnyUiHandlerListener ? gameAnyUiHandlerListener.value : new List<IGameAnyUiHandlerListener>();
        listeners.Add(value);
        ReplaceGameAnyUiHandlerListener(listeners);
    }

    public void RemoveGameAnyUiHandlerListener(IGameAnyUiHandlerListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameAnyUiHandlerListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameAnyUiHandlerListener();
        } else {
            ReplaceGameAnyUiHandlerListener(listeners);
        }
    }

    // GameBlurListener
    public GameBlurListenerComponent gameBlurListener { get { return (GameBlurListenerComponent)GetComponent(25); } }
    public bool hasGameBlurListener { get { return HasComponent(25); } }

    public void AddGameBlurListener(List<IGameBlurListener> newValue) {
        var index = 25;
        var component = (GameBlurListenerComponent)CreateComponent(index, typeof(GameBlurListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameBlurListener(List<IGameBlurListener> newValue) {
        var index = 25;
        var component = (GameBlurListenerComponent)CreateComponent(index, typeof(GameBlurListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameBlurListener() { RemoveComponent(25); }

    /// <summary>
    /// Slot 25 holds the blur listeners and slot 26 the blur-removed listeners, the same pairing
    /// used by the tutorial and time-to-start lists.
    /// </summary>
    public void AddGameBlurListener(IGameBlurListener value) {
        var listeners = hasGameBlurListener ? gameBlurListener.value : new List<IGameBlurListener>();
        listeners.Add(value);
        ReplaceGameBlurListener(listeners);
    }

    public void RemoveGameBlurListener(IGameBlurListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameBlurListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameBlurListener();
        } else {
            ReplaceGameBlurListener(listeners);
        }
    }

    // GameBlurRemovedListener
    public GameBlurRemovedListenerComponent gameBlurRemovedListener { get { return (GameBlurRemovedListenerComponent)GetComponent(26); } }
    public bool hasGameBlurRemovedListener { get { return HasComponent(26); } }

    public void AddGameBlurRemovedListener(List<IGameBlurRemovedListener> newValue) {
        var index = 26;
        var component = (GameBlurRemovedListenerComponent)CreateComponent(index, typeof(GameBlurRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameBlurRemovedListener(List<IGameBlurRemovedListener> newValue) {
        var index = 26;
        var component = (GameBlurRemovedListenerComponent)CreateComponent(index, typeof(GameBlurRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameBlurRemovedListener() { RemoveComponent(26); }

    public void AddGameBlurRemovedListener(IGameBlurRemovedListener value) {
        var listeners = hasGameBlurRemovedListener ? gameBlurRemovedListener.value : new List<IGameBlurRemovedListener>();
        listeners.Add(value);
        ReplaceGameBlurRemovedListener(listeners);
    }

    public void RemoveGameBlurRemovedListener(IGameBlurRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameBlurRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameBlurRemovedListener();
        } else {
            ReplaceGameBlurRemovedListener(listeners);
        }
    }

    // GameFocus
    public bool isGameFocus {
        get { return HasComponent(27); }
        // Slot 27, backed by gameFocusComponent. Like every flag here, repeated assignments of the
        // same value are ignored by SetFlag.
        set { SetFlag(27, value, gameFocusComponent); }
    }

    // GameGameModeListener
    public GameGameModeListenerComponent gameGameModeListener { get { return (GameGameModeListenerComponent)GetComponent(28); } }
    public bool hasGameGameModeListener { get { return HasComponent(28); } }

    public void AddGameGameModeListener(List<IGameGameModeListener> newValue) {
        var index = 28;
        var component = (GameGameModeListenerComponent)CreateComponent(index, typeof(GameGameModeListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameGameModeListener(List<IGameGameModeListener> newValue) {
        var index = 28;
        var component = (GameGameModeListenerComponent)CreateComponent(index, typeof(GameGameModeListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameGameModeListener() { RemoveComponent(28); }

    /// <summary>
    /// Slot 28. Both overloads reach the base entity through ReplaceGameGameModeListener, so the
    /// add case and the append case produce the same replace-based change.
    /// </summary>
    public void AddGameGameModeListener(IGameGameModeListener value) {
        var listeners = hasGameGameModeListener ? gameGameModeListener.value : new List<IGameGameModeListener>();
        listeners.Add(value);
        ReplaceGameGameModeListener(listeners);
    }

    public void RemoveGameGameModeListener(IGameGameModeListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameGameModeListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameGameModeListener();
        } else {
            ReplaceGameGameModeListener(listeners);
        }
    }

    // GameHandlerRemovedListener
    public GameHandlerRemovedListenerComponent gameHandlerRemovedListener { get { return (GameHandlerRemovedListenerComponent)GetComponent(29); } }
    public bool hasGameHandlerRemovedListener { get { return HasComponent(29); } }

    public void AddGameHandlerRemovedListener(List<IGameHandlerRemovedListener> newValue) {
        var index = 29;
        var component = (GameHandlerRemovedListenerComponent)CreateComponent(index, typeof(GameHandlerRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameHandlerRemovedListener(List<IGameHandlerRemovedListener> newValue) {
        var index = 29;
        var component = (GameHandlerRemovedListenerComponent)CreateComponent(index, typeof(GameHandlerRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameHandlerRemovedListener() { RemoveComponent(29); }

    public void AddGameHandlerRemovedListener(IGameHandlerRemovedListener value) {
        var listeners = hasGameHandlerRemovedListener ? gameHandlerRemovedListener.value : new List<IGameHandlerRemovedListener>();
        listeners.Add(value);
        ReplaceGameHandlerRemovedListener(listeners);
    }

    public void RemoveGameHandlerRemovedListener(IGameHandlerRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameHandlerRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameHandlerRemovedListener();
        } else {
            ReplaceGameHandlerRemovedListener(listeners);
        }
    }

    // GameMode
    public GameModeComponent gameMode { get { return (GameModeComponent)GetComponent(30); } }
    public bool hasGameMode { get { return HasComponent(30); } }

    /// <summary>
    /// GameMode at slot 30 and ActiveGameMode at slot 0 both hold a GameMode value but occupy
    /// different slots. Replacing one never updates the other.
    /// </summary>
    public void AddGameMode(GameMode newValue) {
        var index = 30;
        var component = (GameModeComponent)CreateComponent(index, typeof(GameModeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameMode(GameMode newValue) {
        var index = 30;
        var component = (GameModeComponent)CreateComponent(index, typeof(GameModeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameMode() { RemoveComponent(30); }

    // GameModeLocked
    public GameModeLockedComponent gameModeLocked { get { return (GameModeLockedComponent)GetComponent(31); } }
    public bool hasGameModeLocked { get { return HasComponent(31); } }

    /// <summary>
    /// The lock stores a single int in a field named rank. Nothing in this class compares it or
    /// limits its range.
    /// </summary>
    public void AddGameModeLocked(int newRank) {
        var index = 31;
        var component = (GameModeLockedComponent)CreateComponent(index, typeof(GameModeLockedComponent));
        component.rank = newRank;
        AddComponent(index, component);
    }

    public void ReplaceGameModeLocked(int newRank) {
        var index = 31;
        var component = (GameModeLockedComponent)CreateComponent(index, typeof(GameModeLockedComponent));
        component.rank = newRank;
        ReplaceComponent(index, component);
    }

    public void RemoveGameModeLocked() { RemoveComponent(31); }

    // GameModeLockedListener
    public GameModeLockedListenerComponent gameModeLockedListener { get { return (GameModeLockedListenerComponent)GetComponent(32); } }
    public bool hasGameModeLockedListener { get { return HasComponent(32); } }

    public void AddGameModeLockedListener(List<IGameModeLockedListener> newValue) {
        var index = 32;
        var component = (GameModeLockedListenerComponent)CreateComponent(index, typeof(GameModeLockedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameModeLockedListener(List<IGameModeLockedListener> newValue) {
        var index = 32;
        var component = (GameModeLockedListenerComponent)CreateComponent(index, typeof(GameModeLockedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameModeLockedListener() { RemoveComponent(32); }

    /// <summary>
    /// Slots 32 and 33 keep the locked and locked-removed listener lists next to GameModeLocked at
    /// slot 31. Each list is managed independently of the other.
    /// </summary>
    public void AddGameModeLockedListener(IGameModeLockedListener value) {
        var listeners = hasGameModeLockedListener ? gameModeLockedListener.value : new List<IGameModeLockedListener>();
        listeners.Add(value);
        ReplaceGameModeLockedListener(listeners);
    }

    public void RemoveGameModeLockedListener(IGameModeLockedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameModeLockedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameModeLockedListener();
        } else {
            ReplaceGameModeLockedListener(listeners);
        }
    }

    // GameModeLockedRemovedListener
    public GameModeLockedRemovedListenerComponent gameModeLockedRemovedListener { get { return (GameModeLockedRemovedListenerComponent)GetComponent(33); } }
    public bool hasGameModeLockedRemovedListener { get { return HasComponent(33); } }

    public void AddGameModeLockedRemovedListener(List<IGameModeLockedRemovedListener> newValue) {
        var index = 33;
        var component = (GameModeLockedRemovedListenerComponent)CreateComponent(index, typeof(GameModeLockedRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameModeLockedRemovedListener(List<IGameModeLockedRemovedListener> newValue) {
        var index = 33;
        var component = (GameModeLockedRemovedListenerComponent)CreateComponent(index, typeof(GameModeLockedRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameModeLockedRemovedListener() { RemoveComponent(33); }

    public void AddGameModeLockedRemovedListener(IGameModeLockedRemovedListener value) {
        var listeners = hasGameModeLockedRemovedListener ? gameModeLockedRemovedListener.value : new List<IGameModeLockedRemovedListener>();
        listeners.Add(value);
        ReplaceGameModeLockedRemovedListener(listeners);
    }

    public void RemoveGameModeLockedRemovedListener(IGameModeLockedRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameModeLockedRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameModeLockedRemovedListener();
        } else {
            ReplaceGameModeLockedRemovedListener(listeners);
        }
    }

    // GameNameListener
    public GameNameListenerComponent gameNameListener { get { return (GameNameListenerComponent)GetComponent(34); } }
    public bool hasGameNameListener { get { return HasComponent(34); } }

    public void AddGameNameListener(List<IGameNameListener> newValue) {
        var index = 34;
        var component = (GameNameListenerComponent)CreateComponent(index, typeof(GameNameListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameNameListener(List<IGameNameListener> newValue) {
        var index = 34;
        var component = (GameNameListenerComponent)CreateComponent(index, typeof(GameNameListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameNameListener() { RemoveComponent(34); }

    /// <summary>
    /// Slot 34. The default removeComponentWhenEmpty of true clears the slot when the last name
    /// listener leaves.
    /// </summary>
    public void AddGameNameListener(IGameNameListener value) {
        var listeners = hasGameNameListener ? gameNameListener.value : new List<IGameNameListener>();
        listeners.Add(value);
        ReplaceGameNameListener(listeners);
    }

    public void RemoveGameNameListener(IGameNameListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameNameListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameNameListener();
        } else {
            ReplaceGameNameListener(listeners);
        }
    }

    // GameNotification
    public GameNotificationComponent gameNotification { get { return (GameNotificationComponent)GetComponent(35); } }
    public bool hasGameNotification { get { return HasComponent(35); } }

    /// <summary>
    /// The notification type at slot 35 and its quantity at slot 36 are separate components.
    /// Changing the quantity through ReplaceGameNotificationQuantity leaves the type untouched, and
    /// the reverse also holds.
    /// </summary>
    public void AddGameNotification(GameNotificationType newValue) {
        var index = 35;
        var component = (GameNotificationComponent)CreateComponent(index, typeof(GameNotificationComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameNotification(GameNotificationType newValue) {
        var index = 35;
        var component = (GameNotificationComponent)CreateComponent(index, typeof(GameNotificationComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameNotification() { RemoveComponent(35); }

    // GameNotificationQuantity
    public GameNotificationQuantityComponent gameNotificationQuantity { get { return (GameNotificationQuantityComponent)GetComponent(36); } }
    public bool hasGameNotificationQuantity { get { return HasComponent(36); } }

    /// <summary>
    /// The quantity is a plain int; no lower bound or overflow check is applied here.
    /// </summary>
    public void AddGameNotificationQuantity(int newValue) {
        var index = 36;
        var component = (GameNotificationQuantityComponent)CreateComponent(index, typeof(GameNotificationQuantityComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameNotificationQuantity(int newValue) {
        var index = 36;
        var component = (GameNotificationQuantityComponent)CreateComponent(index, typeof(GameNotificationQuantityComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameNotificationQuantity() { RemoveComponent(36); }

    // GameNotificationUpdate
    public bool isGameNotificationUpdate {
        get { return HasComponent(37); }
        // Slot 37. SetFlag adds or removes a component only on a real change, so anything watching
        // add or remove events on this index sees one event per transition and none for repeated
        // assignments.
        set { SetFlag(37, value, gameNotificationUpdateComponent); }
    }

    // GameParentListener
    public GameParentListenerComponent gameParentListener { get { return (GameParentListenerComponent)GetComponent(38); } }
    public bool hasGameParentListener { get { return HasComponent(38); } }

    public void AddGameParentListener(List<IGameParentListener> newValue) {
        var index = 38;
        var component = (GameParentListenerComponent)CreateComponent(index, typeof(GameParentListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameParentListener(List<IGameParentListener> newValue) {
        var index = 38;
        var component = (GameParentListenerComponent)CreateComponent(index, typeof(GameParentListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameParentListener() { RemoveComponent(38); }

    /// <summary>
    /// Parent listeners live at slot 38, while the Parent component itself is at slot 53, so
    /// registering a listener does not require a parent to be set.
    /// </summary>
    public void AddGameParentListener(IGameParentListener value) {
        var listeners = hasGameParentListener ? gameParentListener.value : new List<IGameParentListener>();
        listeners.Add(value);
        ReplaceGameParentListener(listeners);
    }

    public void RemoveGameParentListener(IGameParentListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameParentListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameParentListener();
        } else {
            ReplaceGameParentListener(listeners);
        }
    }

    // GamePause
    public bool isGamePause {
        get { return HasComponent(39); }
        // Slot 39, a pure presence flag backed by gamePauseComponent.
        set { SetFlag(39, value, gamePauseComponent); }
    }

    // GamePlayerListener
    public GamePlayerListenerComponent gamePlayerListener { get { return (GamePlayerListenerComponent)GetComponent(40); } }
    public bool hasGamePlayerListener { get { return HasComponent(40); } }

    public void AddGamePlayerListener(List<IGamePlayerListener> newValue) {
        var index = 40;
        var component = (GamePlayerListenerComponent)CreateComponent(index, typeof(GamePlayerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGamePlayerListener(List<IGamePlayerListener> newValue) {
        var index = 40;
        var component = (GamePlayerListenerComponent)CreateComponent(index, typeof(GamePlayerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGamePlayerListener() { RemoveComponent(40); }

    /// <summary>
    /// Slot 40. The list passed to the list-taking Add and Replace overloads is stored as given, so
    /// the single-listener overloads then append to the caller's own List object.
    /// </summary>
    public void AddGamePlayerListener(IGamePlayerListener value) {
        var listeners = hasGamePlayerListener ? gamePlayerListener.value : new List<IGamePlayerListener>();
        listeners.Add(value);
        ReplaceGamePlayerListener(listeners);
    }

    public void RemoveGamePlayerListener(IGamePlayerListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gamePlayerListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGamePlayerListener();
        } else {
            ReplaceGamePlayerListener(listeners);
        }
    }

    // GameState
    public GameStateComponent gameState { get { return (GameStateComponent)GetComponent(41); } }
    public bool hasGameState { get { return HasComponent(41); } }

    /// <summary>
    /// GameStateComponent names its field state, unlike most components here whose single field is
    /// value, and the parameter follows it as newState.
    /// </summary>
    public void AddGameState(GameState newState) {
        var index = 41;
        var component = (GameStateComponent)CreateComponent(index, typeof(GameStateComponent));
        component.state = newState;
        AddComponent(index, component);
    }

    public void ReplaceGameState(GameState newState) {
        var index = 41;
        var component = (GameStateComponent)CreateComponent(index, typeof(GameStateComponent));
        component.state = newState;
        ReplaceComponent(index, component);
    }

    public void RemoveGameState() { RemoveComponent(41); }

    // GameTimeRemainingListener
    public GameTimeRemainingListenerComponent gameTimeRemainingListener { get { return (GameTimeRemainingListenerComponent)GetComponent(42); } }
    public bool hasGameTimeRemainingListener { get { return HasComponent(42); } }

    public void AddGameTimeRemainingListener(List<IGameTimeRemainingListener> newValue) {
        var index = 42;
        var component = (GameTimeRemainingListenerComponent)CreateComponent(index, typeof(GameTimeRemainingListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameTimeRemainingListener(List<IGameTimeRemainingListener> newValue) {
        var index = 42;
        var component = (GameTimeRemainingListenerComponent)CreateComponent(index, typeof(GameTimeRemainingListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameTimeRemainingListener() { RemoveComponent(42); }

    /// <summary>
    /// Slots 42 and 43 are separate lists, even though both relate to TimeRemaining at slot 60. A
    /// listener registered on one receives nothing from the other.
    /// </summary>
    public void AddGameTimeRemainingListener(IGameTimeRemainingListener value) {
        var listeners = hasGameTimeRemainingListener ? gameTimeRemainingListener.value : new List<IGameTimeRemainingListener>();
        listeners.Add(value);
        ReplaceGameTimeRemainingListener(listeners);
    }

    public void RemoveGameTimeRemainingListener(IGameTimeRemainingListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameTimeRemainingListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameTimeRemainingListener();
        } else {
            ReplaceGameTimeRemainingListener(listeners);
        }
    }

    // GameTimeRemainingRemovedListener
    public GameTimeRemainingRemovedListenerComponent gameTimeRemainingRemovedListener { get { return (GameTimeRemainingRemovedListenerComponent)GetComponent(43); } }
    public bool hasGameTimeRemainingRemovedListener { get { return HasComponent(43); } }

    public void AddGameTimeRemainingRemovedListener(List<IGameTimeRemainingRemovedListener> newValue) {
        var index = 43;
        var component = (GameTimeRemainingRemovedListenerComponent)CreateComponent(index, typeof(GameTimeRemainingRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameTimeRemainingRemovedListener(List<IGameTimeRemainingRemovedListener> newValue) {
        var index = 43;
        var component = (GameTimeRemainingRemovedListenerComponent)CreateComponent(index, typeof(GameTimeRemainingRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameTimeRemainingRemovedListener() { RemoveComponent(43); }

    public void AddGameTimeRemainingRemovedListener(IGameTimeRemainingRemovedListener value) {
        var listeners = hasGameTimeRemainingRemovedListener ? gameTimeRemainingRemovedListener.value : new List<IGameTimeRemainingRemovedListener>();
        listeners.Add(value);
        ReplaceGameTimeRemainingRemovedListener(listeners);
    }

    public void RemoveGameTimeRemainingRemovedListener(IGameTimeRemainingRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameTimeRemainingRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameTimeRemainingRemovedListener();
        } else {
            ReplaceGameTimeRemainingRemovedListener(listeners);
        }
    }

    // GameTimeScaleListener
    public GameTimeScaleListenerComponent gameTimeScaleListener { get { return (GameTimeScaleListenerComponent)GetComponent(44); } }
    public bool hasGameTimeScaleListener { get { return HasComponent(44); } }

    public void AddGameTimeScaleListener(List<IGameTimeScaleListener> newValue) {
        var index = 44;
        var component = (GameTimeScaleListenerComponent)CreateComponent(index, typeof(GameTimeScaleListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameTimeScaleListener(List<IGameTimeScaleListener> newValue) {
        var index = 44;
        var component = (GameTimeScaleListenerComponent)CreateComponent(index, typeof(GameTimeScaleListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameTimeScaleListener() { RemoveComponent(44); }

    /// <summary>
    /// Slots 44 and 45 hold the time-scale listener lists that pair with TimeScale at slot 61.
    /// </summary>
    public void AddGameTimeScaleListener(IGameTimeScaleListener value) {
        var listeners = hasGameTimeScaleListener ? gameTimeScaleListener.value : new List<IGameTimeScaleListener>();
        listeners.Add(value);
        ReplaceGameTimeScaleListener(listeners);
    }

    public void RemoveGameTimeScaleListener(IGameTimeScaleListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameTimeScaleListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameTimeScaleListener();
        } else {
            ReplaceGameTimeScaleListener(listeners);
        }
    }

    // GameTimeScaleRemovedListener
    public GameTimeScaleRemovedListenerComponent gameTimeScaleRemovedListener { get { return (GameTimeScaleRemovedListenerComponent)GetComponent(45); } }
    public bool hasGameTimeScaleRemovedListener { get { return HasComponent(45); } }

    public void AddGameTimeScaleRemovedListener(List<IGameTimeScaleRemovedListener> newValue) {
        var index = 45;
        var component = (GameTimeScaleRemovedListenerComponent)CreateComponent(index, typeof(GameTimeScaleRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameTimeScaleRemovedListener(List<IGameTimeScaleRemovedListener> newValue) {
        var index = 45;
        var component = (GameTimeScaleRemovedListenerComponent)CreateComponent(index, typeof(GameTimeScaleRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameTimeScaleRemovedListener() { RemoveComponent(45); }

    public void AddGameTimeScaleRemovedListener(IGameTimeScaleRemovedListener value) {
        var listeners = hasGameTimeScaleRemovedListener ? gameTimeScaleRemovedListener.value : new List<IGameTimeScaleRemovedListener>();
        listeners.Add(value);
        ReplaceGameTimeScaleRemovedListener(listeners);
    }

    public void RemoveGameTimeScaleRemovedListener(IGameTimeScaleRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameTimeScaleRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameTimeScaleRemovedListener();
        } else {
            ReplaceGameTimeScaleRemovedListener(listeners);
        }
    }

    // GameTimeValidationRequestedRemovedListener
    public GameTimeValidationRequestedRemovedListenerComponent gameTimeValidationRequestedRemovedListener { get { return (GameTimeValidationRequestedRemovedListenerComponent)GetComponent(46); } }
    public bool hasGameTimeValidationRequestedRemovedListener { get { return HasComponent(46); } }

    public void AddGameTimeValidationRequestedRemovedListener(List<IGameTimeValidationRequestedRemovedListener> newValue) {
        var index = 46;
        var component = (GameTimeValidationRequestedRemovedListenerComponent)CreateComponent(index, typeof(GameTimeValidationRequestedRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameTimeValidationRequestedRemovedListener(List<IGameTimeValidationRequestedRemovedListener> newValue) {
        var index = 46;
        var component = (GameTimeValidationRequestedRemovedListenerComponent)CreateComponent(index, typeof(GameTimeValidationRequestedRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameTimeValidationRequestedRemovedListener() { RemoveComponent(46); }

    /// <summary>
    /// TimeValidationRequested has only a removed-listener list, at slot 46. The validation status
    /// at slot 64 has its listener list at slot 47.
    /// </summary>
    public void AddGameTimeValidationRequestedRemovedListener(IGameTimeValidationRequestedRemovedListener value) {
        var listeners = hasGameTimeValidationRequestedRemovedListener ? gameTimeValidationRequestedRemovedListener.value : new List<IGameTimeValidationRequestedRemovedListener>();
        listeners.Add(value);
        ReplaceGameTimeValidationRequestedRemovedListener(listeners);
    }

    public void RemoveGameTimeValidationRequestedRemovedListener(IGameTimeValidationRequestedRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameTimeValidationRequestedRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameTimeValidationRequestedRemovedListener();
        } else {
            ReplaceGameTimeValidationRequestedRemovedListener(listeners);
        }
    }

    // GameTimeValidationStatusListener
    public GameTimeValidationStatusListenerComponent gameTimeValidationStatusListener { get { return (GameTimeValidationStatusListenerComponent)GetComponent(47); } }
    public bool hasGameTimeValidationStatusListener { get { return HasComponent(47); } }

    public void AddGameTimeValidationStatusListener(List<IGameTimeValidationStatusListener> newValue) {
        var index = 47;
        var component = (GameTimeValidationStatusListenerComponent)CreateComponent(index, typeof(GameTimeValidationStatusListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameTimeValidationStatusListener(List<IGameTimeValidationStatusListener> newValue) {
        var index = 47;
        var component = (GameTimeValidationStatusListenerComponent)CreateComponent(index, typeof(GameTimeValidationStatusListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameTimeValidationStatusListener() { RemoveComponent(47); }

    public void AddGameTimeValidationStatusListener(IGameTimeValidationStatusListener value) {
        var listeners = hasGameTimeValidationStatusListener ? gameTimeValidationStatusListener.value : new List<IGameTimeValidationStatusListener>();
        listeners.Add(value);
        ReplaceGameTimeValidationStatusListener(listeners);
    }

    public void RemoveGameTimeValidationStatusListener(IGameTimeValidationStatusListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameTimeValidationStatusListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameTimeValidationStatusListener();
        } else {
            ReplaceGameTimeValidationStatusListener(listeners);
        }
    }

    // GameUiHandlerListener
    public GameUiHandlerListenerComponent gameUiHandlerListener { get { return (GameUiHandlerListenerComponent)GetComponent(48); } }
    public bool hasGameUiHandlerListener { get { return HasComponent(48); } }

    public void AddGameUiHandlerListener(List<IGameUiHandlerListener> newValue) {
        var index = 48;
        var component = (GameUiHandlerListenerComponent)CreateComponent(index, typeof(GameUiHandlerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameUiHandlerListener(List<IGameUiHandlerListener> newValue) {
        var index = 48;
        var component = (GameUiHandlerListenerComponent)CreateComponent(index, typeof(GameUiHandlerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameUiHandlerListener() { RemoveComponent(48); }

    /// <summary>
    /// Slot 48. Removal requires hasGameUiHandlerListener to be true, because the getter throws
    /// otherwise.
    /// </summary>
    public void AddGameUiHandlerListener(IGameUiHandlerListener value) {
        var listeners = hasGameUiHandlerListener ? gameUiHandlerListener.value : new List<IGameUiHandlerListener>();
        listeners.Add(value);
        ReplaceGameUiHandlerListener(listeners);
    }

    public void RemoveGameUiHandlerListener(IGameUiHandlerListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameUiHandlerListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameUiHandlerListener();
        } else {
            ReplaceGameUiHandlerListener(listeners);
        }
    }

    // Handler
    public HandlerComponent handler { get { return (HandlerComponent)GetComponent(49); } }
    public bool hasHandler { get { return HasComponent(49); } }

    /// <summary>
    /// Keeps a reference to a CarEntity. Removing this component drops the reference from this
    /// entity only and does nothing to the CarEntity itself.
    /// </summary>
    public void AddHandler(CarEntity newValue) {
        var index = 49;
        var component = (HandlerComponent)CreateComponent(index, typeof(HandlerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceHandler(CarEntity newValue) {
        var index = 49;
        var component = (HandlerComponent)CreateComponent(index, typeof(HandlerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHandler() { RemoveComponent(49); }

    // Killstreak
    public KillstreakComponent killstreak { get { return (KillstreakComponent)GetComponent(50); } }
    public bool hasKillstreak { get { return HasComponent(50); } }

    /// <summary>
    /// Killstreak is a bare int at slot 50; incrementing it means reading killstreak.value and
    /// calling ReplaceKillstreak with the new number.
    /// </summary>
    public void AddKillstreak(int newValue) {
        var index = 50;
        var component = (KillstreakComponent)CreateComponent(index, typeof(KillstreakComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceKillstreak(int newValue) {
        var index = 50;
        var component = (KillstreakComponent)CreateComponent(index, typeof(KillstreakComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveKillstreak() { RemoveComponent(50); }

    // League
    public LeagueComponent league { get { return (LeagueComponent)GetComponent(51); } }
    public bool hasLeague { get { return HasComponent(51); } }

    /// <summary>
    /// League is an int at slot 51 with no range check here.
    /// </summary>
    public void AddLeague(int newValue) {
        var index = 51;
        var component = (LeagueComponent)CreateComponent(index, typeof(LeagueComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLeague(int newValue) {
        var index = 51;
        var component = (LeagueComponent)CreateComponent(index, typeof(LeagueComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLeague() { RemoveComponent(51); }

    // Name
    public NameComponent name { get { return (NameComponent)GetComponent(52); } }
    public bool hasName { get { return HasComponent(52); } }

    /// <summary>
    /// The name component sits at slot 52 and is exposed through the property name, whose field is
    /// value.
    /// </summary>
    public void AddName(string newValue) {
        var index = 52;
        var component = (NameComponent)CreateComponent(index, typeof(NameComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceName(string newValue) {
        var index = 52;
        var component = (NameComponent)CreateComponent(index, typeof(NameComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveName() { RemoveComponent(52); }

    // Parent
    public ParentComponent parent { get { return (ParentComponent)GetComponent(53); } }
    public bool hasParent { get { return HasComponent(53); } }

    /// <summary>
    /// Add and Replace both write the Transform and the worldPositionStays flag before handing the
    /// component over, so the two fields are always set together. A null Transform is stored as
    /// passed.
    /// </summary>
    public void AddParent(Transform newValue, bool newWorldPositionStays) {
        var index = 53;
        var component = (ParentComponent)CreateComponent(index, typeof(ParentComponent));
        component.value = newValue;
        component.worldPositionStays = newWorldPositionStays;
        AddComponent(index, component);
    }

    public void ReplaceParent(Transform newValue, bool newWorldPositionStays) {
        var index = 53;
        var component = (ParentComponent)CreateComponent(index, typeof(ParentComponent));
        component.value = newValue;
        component.worldPositionStays = newWorldPositionStays;
        ReplaceComponent(index, component);
    }

    public void RemoveParent() { RemoveComponent(53); }

    // Place
    public PlaceComponent place { get { return (PlaceComponent)GetComponent(54); } }
    public bool hasPlace { get { return HasComponent(54); } }

    /// <summary>
    /// Place is an int at slot 54. Replacing it raises the replaced event even when the number is
    /// unchanged, because a new component instance is swapped in.
    /// </summary>
    public void AddPlace(int newValue) {
        var index = 54;
        var component = (PlaceComponent)CreateComponent(index, typeof(PlaceComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePlace(int newValue) {
        var index = 54;
        var component = (PlaceComponent)CreateComponent(index, typeof(PlaceComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePlace() { RemoveComponent(54); }

    // Player
    public bool isPlayer {
        get { return HasComponent(55); }
        // Slot 55, backed by playerComponent. Presence alone marks the entity.
        set { SetFlag(55, value, playerComponent); }
    }

    // PoolView
    public bool isPoolView {
        get { return HasComponent(56); }
        // Slot 56, backed by poolViewComponent.
        set { SetFlag(56, value, poolViewComponent); }
    }

    // RaceResult
    public RaceResultComponent raceResult { get { return (RaceResultComponent)GetComponent(57); } }
    public bool hasRaceResult { get { return HasComponent(57); } }

    /// <summary>
    /// RaceResultComponent names its field type, and the parameter follows it as newType.
    /// </summary>
    public void AddRaceResult(RaceResultType newType) {
        var index = 57;
        var component = (RaceResultComponent)CreateComponent(index, typeof(RaceResultComponent));
        component.type = newType;
        AddComponent(index, component);
    }

    public void ReplaceRaceResult(RaceResultType newType) {
        var index = 57;
        var component = (RaceResultComponent)CreateComponent(index, typeof(RaceResultComponent));
        component.type = newType;
        ReplaceComponent(index, component);
    }

    public void RemoveRaceResult() { RemoveComponent(57); }

    // Session
    public bool isSession {
        get { return HasComponent(58); }
        // Session is a flag at slot 58, while SessionTime at slot 59 is a separate float
        // component, so marking an entity as the session does not give it a time.
        set { SetFlag(58, value, sessionComponent); }
    }

    // SessionTime
    public SessionTimeComponent sessionTime { get { return (SessionTimeComponent)GetComponent(59); } }
    public bool hasSessionTime { get { return HasComponent(59); } }

    /// <summary>
    /// Any float is stored as given, including negative values.
    /// </summary>
    public void AddSessionTime(float newValue) {
        var index = 59;
        var component = (SessionTimeComponent)CreateComponent(index, typeof(SessionTimeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceSessionTime(float newValue) {
        var index = 59;
        var component = (SessionTimeComponent)CreateComponent(index, typeof(SessionTimeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSessionTime() { RemoveComponent(59); }

    // TimeRemaining
    public TimeRemainingComponent timeRemaining { get { return (TimeRemainingComponent)GetComponent(60); } }
    public bool hasTimeRemaining { get { return HasComponent(60); } }

    /// <summary>
    /// TimeRemaining at slot 60 is a plain float; counting it down is left to whoever calls
    /// ReplaceTimeRemaining with the new value.
    /// </summary>
    public void AddTimeRemaining(float newValue) {
        var index = 60;
        var component = (TimeRemainingComponent)CreateComponent(index, typeof(TimeRemainingComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTimeRemaining(float newValue) {
        var index = 60;
        var component = (TimeRemainingComponent)CreateComponent(index, typeof(TimeRemainingComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTimeRemaining() { RemoveComponent(60); }

    // TimeScale
    public TimeScaleComponent timeScale { get { return (TimeScaleComponent)GetComponent(61); } }
    public bool hasTimeScale { get { return HasComponent(61); } }

    /// <summary>
    /// TimeScale at slot 61 stores the float unchanged; zero and negative values are not rejected
    /// here.
    /// </summary>
    public void AddTimeScale(float newValue) {
        var index = 61;
        var component = (TimeScaleComponent)CreateComponent(index, typeof(TimeScaleComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTimeScale(float newValue) {
        var index = 61;
        var component = (TimeScaleComponent)CreateComponent(index, typeof(TimeScaleComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTimeScale() { RemoveComponent(61); }

    // TimeToStartGame
    public TimeToStartGameComponent timeToStartGame { get { return (TimeToStartGameComponent)GetComponent(62); } }
    public bool hasTimeToStartGame { get { return HasComponent(62); } }

    /// <summary>
    /// TimeToStartGame at slot 62 is a float. Its listener lists sit at slots 7 and 8.
    /// </summary>
    public void AddTimeToStartGame(float newValue) {
        var index = 62;
        var component = (TimeToStartGameComponent)CreateComponent(index, typeof(TimeToStartGameComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTimeToStartGame(float newValue) {
        var index = 62;
        var component = (TimeToStartGameComponent)CreateComponent(index, typeof(TimeToStartGameComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTimeToStartGame() { RemoveComponent(62); }

    // TimeValidationRequested
    public bool isTimeValidationRequested {
        get { return HasComponent(63); }
        // Slot 63 is the last flag, backed by timeValidationRequestedComponent.
        set { SetFlag(63, value, timeValidationRequestedComponent); }
    }

    // TimeValidationStatus
    public TimeValidationStatusComponent timeValidationStatus { get { return (TimeValidationStatusComponent)GetComponent(64); } }
    public bool hasTimeValidationStatus { get { return HasComponent(64); } }

    /// <summary>
    /// The status value at slot 64 is of type TimeValidationStatus, which shares its name with the
    /// accessor but is a separate type.
    /// </summary>
    public void AddTimeValidationStatus(TimeValidationStatus newValue) {
        var index = 64;
        var component = (TimeValidationStatusComponent)CreateComponent(index, typeof(TimeValidationStatusComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTimeValidationStatus(TimeValidationStatus newValue) {
        var index = 64;
        var component = (TimeValidationStatusComponent)CreateComponent(index, typeof(TimeValidationStatusComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTimeValidationStatus() { RemoveComponent(64); }

    // TutorialAnnouncer
    public TutorialAnnouncerComponent tutorialAnnouncer { get { return (TutorialAnnouncerComponent)GetComponent(65); } }
    public bool hasTutorialAnnouncer { get { return HasComponent(65); } }

    /// <summary>
    /// TutorialAnnouncerComponent names its field speech. The string is stored as given, including
    /// null.
    /// </summary>
    public void AddTutorialAnnouncer(string newSpeech) {
        var index = 65;
        var component = (TutorialAnnouncerComponent)CreateComponent(index, typeof(TutorialAnnouncerComponent));
        component.speech = newSpeech;
        AddComponent(index, component);
    }

    public void ReplaceTutorialAnnouncer(string newSpeech) {
        var index = 65;
        var component = (TutorialAnnouncerComponent)CreateComponent(index, typeof(TutorialAnnouncerComponent));
        component.speech = newSpeech;
        ReplaceComponent(index, component);
    }

    public void RemoveTutorialAnnouncer() { RemoveComponent(65); }

    // TutorialAnnouncerListener
    public TutorialAnnouncerListenerComponent tutorialAnnouncerListener { get { return (TutorialAnnouncerListenerComponent)GetComponent(66); } }
    public bool hasTutorialAnnouncerListener { get { return HasComponent(66); } }

    public void AddTutorialAnnouncerListener(List<ITutorialAnnouncerListener> newValue) {
        var index = 66;
        var component = (TutorialAnnouncerListenerComponent)CreateComponent(index, typeof(TutorialAnnouncerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTutorialAnnouncerListener(List<ITutorialAnnouncerListener> newValue) {
        var index = 66;
        var component = (TutorialAnnouncerListenerComponent)CreateComponent(index, typeof(TutorialAnnouncerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTutorialAnnouncerListener() { RemoveComponent(66); }

    /// <summary>
    /// Slot 66. Unlike the other listener groups, its name carries neither the Any nor the Game
    /// prefix, but it follows the same add-then-replace and remove-then-clear steps.
    /// </summary>
    public void AddTutorialAnnouncerListener(ITutorialAnnouncerListener value) {
        var listeners = hasTutorialAnnouncerListener ? tutorialAnnouncerListener.value : new List<ITutorialAnnouncerListener>();
        listeners.Add(value);
        ReplaceTutorialAnnouncerListener(listeners);
    }

    public void RemoveTutorialAnnouncerListener(ITutorialAnnouncerListener value, bool removeComponentWhenEmpty = true) {
        var listeners = tutorialAnnouncerListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveTutorialAnnouncerListener();
        } else {
            ReplaceTutorialAnnouncerListener(listeners);
        }
    }

    // Tutorial
    public TutorialComponent tutorial { get { return (TutorialComponent)GetComponent(67); } }
    public bool hasTutorial { get { return HasComponent(67); } }

    /// <summary>
    /// Tutorial at slot 67 stores a TutorialStepType in a field named type.
    /// </summary>
    public void AddTutorial(TutorialStepType newType) {
        var index = 67;
        var component = (TutorialComponent)CreateComponent(index, typeof(TutorialComponent));
        component.type = newType;
        AddComponent(index, component);
    }

    public void ReplaceTutorial(TutorialStepType newType) {
        var index = 67;
        var component = (TutorialComponent)CreateComponent(index, typeof(TutorialComponent));
        component.type = newType;
        ReplaceComponent(index, component);
    }

    public void RemoveTutorial() { RemoveComponent(67); }

    // TutorialInfo
    public TutorialInfoComponent tutorialInfo { get { return (TutorialInfoComponent)GetComponent(68); } }
    public bool hasTutorialInfo { get { return HasComponent(68); } }

    /// <summary>
    /// The value type is nested: TutorialData.TutorialStepInfo, stored at slot 68 apart from the
    /// step type at slot 67.
    /// </summary>
    public void AddTutorialInfo(TutorialData.TutorialStepInfo newValue) {
        var index = 68;
        var component = (TutorialInfoComponent)CreateComponent(index, typeof(TutorialInfoComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTutorialInfo(TutorialData.TutorialStepInfo newValue) {
        var index = 68;
        var component = (TutorialInfoComponent)CreateComponent(index, typeof(TutorialInfoComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTutorialInfo() { RemoveComponent(68); }

    // UiHandler
    public UiHandlerComponent uiHandler { get { return (UiHandlerComponent)GetComponent(69); } }
    public bool hasUiHandler { get { return HasComponent(69); } }

    /// <summary>
    /// UiHandlerComponent names its field handler, so readers use uiHandler.handler to reach the
    /// referenced UiEntity.
    /// </summary>
    public void AddUiHandler(UiEntity newHandler) {
        var index = 69;
        var component = (UiHandlerComponent)CreateComponent(index, typeof(UiHandlerComponent));
        component.handler = newHandler;
        AddComponent(index, component);
    }

    public void ReplaceUiHandler(UiEntity newHandler) {
        var index = 69;
        var component = (UiHandlerComponent)CreateComponent(index, typeof(UiHandlerComponent));
        component.handler = newHandler;
        ReplaceComponent(index, component);
    }

    public void RemoveUiHandler() { RemoveComponent(69); }

    // View
    public ViewComponent view { get { return (ViewComponent)GetComponent(70); } }
    public bool hasView { get { return HasComponent(70); } }

    /// <summary>
    /// View at slot 70 holds an IView by reference. Removing the component affects only this
    /// entity's link to that view object.
    /// </summary>
    public void AddView(IView newValue) {
        var index = 70;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceView(IView newValue) {
        var index = 70;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Slot 70 is the highest index here. Together with slot 0 this entity uses 71 contiguous
    /// slots, each bound to exactly one component type.
    /// </summary>
    public void RemoveView() { RemoveComponent(70); }
}
