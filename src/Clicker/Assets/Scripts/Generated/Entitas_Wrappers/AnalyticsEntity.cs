/// <summary>
/// Gives an Entitas entity of the analytics context typed accessors for each of its components, so
/// callers use named properties instead of raw indices from AnalyticsComponentsLookup. Most kinds
/// follow one pattern: a getter, a has check, an Add that throws if the kind is already present, a
/// Replace that adds or overwrites, and a Remove. Each Add and Replace first obtains an instance
/// through CreateComponent, fills its fields, then hands it to the base entity. The two listener
/// kinds also keep a list that single listeners are appended to or taken out of, and the component
/// is rewritten on every change. The destroyed marker carries no data and is toggled through a
/// boolean property instead.
/// </summary>
public sealed class AnalyticsEntity : Entitas.Entity, IDestroyableEntity, IDestroyedEntity, ITimeRemainingEntity, IViewEntity {

    /// <summary>
    /// The base GetComponent throws when this component is absent rather than returning null, so
    /// check hasAnalyticsTimeRemainingListener before reading it.
    /// </summary>
    public AnalyticsTimeRemainingListenerComponent analyticsTimeRemainingListener { get { return (AnalyticsTimeRemainingListenerComponent)GetComponent(AnalyticsComponentsLookup.AnalyticsTimeRemainingListener); } }
    public bool hasAnalyticsTimeRemainingListener { get { return HasComponent(AnalyticsComponentsLookup.AnalyticsTimeRemainingListener); } }

    /// <summary>
    /// Stores the caller's list reference as is, so later changes the caller makes to that list
    /// show through the component without any change event.
    /// </summary>
    public void AddAnalyticsTimeRemainingListener(System.Collections.Generic.List<IAnalyticsTimeRemainingListener> newValue) {
        var index = AnalyticsComponentsLookup.AnalyticsTimeRemainingListener;
        // CreateComponent may return a recycled instance from this index's pool rather than a new
        // one, so every field has to be assigned before the component is attached, or values from
        // its earlier use would remain.
        var component = (AnalyticsTimeRemainingListenerComponent)CreateComponent(index, typeof(AnalyticsTimeRemainingListenerComponent));
        component.value = newValue;
        // AddComponent throws when the entity already holds this kind; the Replace variant is the
        // one to use when it may already be present.
        AddComponent(index, component);
    }

    /// <summary>
    /// Unlike Add, this works whether or not the component exists: it attaches it when absent, and
    /// otherwise swaps in the new instance and raises a replaced event, even if newValue is the
    /// list already stored.
    /// </summary>
    public void ReplaceAnalyticsTimeRemainingListener(System.Collections.Generic.List<IAnalyticsTimeRemainingListener> newValue) {
        var index = AnalyticsComponentsLookup.AnalyticsTimeRemainingListener;
        var component = (AnalyticsTimeRemainingListenerComponent)CreateComponent(index, typeof(AnalyticsTimeRemainingListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws when the component is absent; the single-listener removal below only reaches this
    /// after reading the list, which requires the component to be present.
    /// </summary>
    public void RemoveAnalyticsTimeRemainingListener() {
        RemoveComponent(AnalyticsComponentsLookup.AnalyticsTimeRemainingListener);
    }

    /// <summary>
    /// Appends one listener and creates the list on first use. Example: with no component, adding A
    /// builds [A] and Replace attaches it; adding B appends to that same list object, giving [A,
    /// B], which Replace stores again in a fresh component. Adding A twice leaves two entries,
    /// because List.Add does not check for duplicates.
    /// </summary>
    public void AddAnalyticsTimeRemainingListener(IAnalyticsTimeRemainingListener value) {
        var list = hasAnalyticsTimeRemainingListener
            ? analyticsTimeRemainingListener.value
            : new System.Collections.Generic.List<IAnalyticsTimeRemainingListener>();
        list.Add(value);
        // Replace is needed rather than Add because the component may already exist; it also
        // raises a change event, which signals the in-place edit of the list to anything observing
        // component changes.
        ReplaceAnalyticsTimeRemainingListener(list);
    }

    /// <summary>
    /// Assumes the component is present, because the getter is read before any check. List.Remove
    /// drops only the first matching entry and does nothing when value is not in the list; the
    /// component is still rewritten in that case.
    /// </summary>
    public void RemoveAnalyticsTimeRemainingListener(IAnalyticsTimeRemainingListener value, bool removeComponentWhenEmpty = true) {
        var list = analyticsTimeRemainingListener.value;
        list.Remove(value);
        // Example: removing A from [A] leaves a count of 0, so with the default flag the whole
        // component is removed and hasAnalyticsTimeRemainingListener becomes false. With
        // removeComponentWhenEmpty set to false the component stays, holding an empty list that
        // the next single-listener Add appends to.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveAnalyticsTimeRemainingListener();
        } else {
            ReplaceAnalyticsTimeRemainingListener(list);
        }
    }

    /// <summary>
    /// The removed-listener kind mirrors the members above: its getter, Add, Replace and Remove
    /// behave the same way, and only the component index and the listener interface type differ.
    /// </summary>
    public AnalyticsTimeRemainingRemovedListenerComponent analyticsTimeRemainingRemovedListener { get { return (AnalyticsTimeRemainingRemovedListenerComponent)GetComponent(AnalyticsComponentsLookup.AnalyticsTimeRemainingRemovedListener); } }
    public bool hasAnalyticsTimeRemainingRemovedListener { get { return HasComponent(AnalyticsComponentsLookup.AnalyticsTimeRemainingRemovedListener); } }

    public void AddAnalyticsTimeRemainingRemovedListener(System.Collections.Generic.List<IAnalyticsTimeRemainingRemovedListener> newValue) {
        var index = AnalyticsComponentsLookup.AnalyticsTimeRemainingRemovedListener;
        var component = (AnalyticsTimeRemainingRemovedListenerComponent)CreateComponent(index, typeof(AnalyticsTimeRemainingRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnalyticsTimeRemainingRemovedListener(System.Collections.Generic.List<IAnalyticsTimeRemainingRemovedListener> newValue) {
        var index = AnalyticsComponentsLookup.AnalyticsTimeRemainingRemovedListener;
        var component = (AnalyticsTimeRemainingRemovedListenerComponent)CreateComponent(index, typeof(AnalyticsTimeRemainingRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnalyticsTimeRemainingRemovedListener() {
        RemoveComponent(AnalyticsComponentsLookup.AnalyticsTimeRemainingRemovedListener);
    }

    /// <summary>
    /// Same append-then-replace flow as the time-remaining overload: it creates the list on first
    /// use, allows duplicates, and rewrites the component after each append.
    /// </summary>
    public void AddAnalyticsTimeRemainingRemovedListener(IAnalyticsTimeRemainingRemovedListener value) {
        var list = hasAnalyticsTimeRemainingRemovedListener
            ? analyticsTimeRemainingRemovedListener.value
            : new System.Collections.Generic.List<IAnalyticsTimeRemainingRemovedListener>();
        list.Add(value);
        ReplaceAnalyticsTimeRemainingRemovedListener(list);
    }

    /// <summary>
    /// Same precondition and empty-list rule as the other listener removal: the component must
    /// exist, and reaching zero entries removes it unless removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveAnalyticsTimeRemainingRemovedListener(IAnalyticsTimeRemainingRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = analyticsTimeRemainingRemovedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveAnalyticsTimeRemainingRemovedListener();
        } else {
            ReplaceAnalyticsTimeRemainingRemovedListener(list);
        }
    }

    public AppsflyerEventComponent appsflyerEvent { get { return (AppsflyerEventComponent)GetComponent(AnalyticsComponentsLookup.AppsflyerEvent); } }
    public bool hasAppsflyerEvent { get { return HasComponent(AnalyticsComponentsLookup.AppsflyerEvent); } }

    /// <summary>
    /// Both fields are set before the component is attached, so anything reacting to the add sees
    /// name and value together.
    /// </summary>
    public void AddAppsflyerEvent(string newName, string newValue) {
        var index = AnalyticsComponentsLookup.AppsflyerEvent;
        var component = (AppsflyerEventComponent)CreateComponent(index, typeof(AppsflyerEventComponent));
        component.name = newName;
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Overwrites name and value in one step; calling Add instead on an entity that already holds
    /// this kind throws.
    /// </summary>
    public void ReplaceAppsflyerEvent(string newName, string newValue) {
        var index = AnalyticsComponentsLookup.AppsflyerEvent;
        var component = (AppsflyerEventComponent)CreateComponent(index, typeof(AppsflyerEventComponent));
        component.name = newName;
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAppsflyerEvent() {
        RemoveComponent(AnalyticsComponentsLookup.AppsflyerEvent);
    }

    /// <summary>
    /// Holds a single BossActivationType value; as with the other value kinds, Replace is the form
    /// to use when the entity may already carry one.
    /// </summary>
    public BossActivationTypeComponent bossActivationType { get { return (BossActivationTypeComponent)GetComponent(AnalyticsComponentsLookup.BossActivationType); } }
    public bool hasBossActivationType { get { return HasComponent(AnalyticsComponentsLookup.BossActivationType); } }

    public void AddBossActivationType(BossActivationType newValue) {
        var index = AnalyticsComponentsLookup.BossActivationType;
        var component = (BossActivationTypeComponent)CreateComponent(index, typeof(BossActivationTypeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceBossActivationType(BossActivationType newValue) {
        var index = AnalyticsComponentsLookup.BossActivationType;
        var component = (BossActivationTypeComponent)CreateComponent(index, typeof(BossActivationTypeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBossActivationType() {
        RemoveComponent(AnalyticsComponentsLookup.BossActivationType);
    }

    /// <summary>
    /// Carries only a name; Add, Replace and Remove follow the same rules as the other kinds, and
    /// Remove throws when none is present.
    /// </summary>
    public DelayedEventComponent delayedEvent { get { return (DelayedEventComponent)GetComponent(AnalyticsComponentsLookup.DelayedEvent); } }
    public bool hasDelayedEvent { get { return HasComponent(AnalyticsComponentsLookup.DelayedEvent); } }

    public void AddDelayedEvent(string newName) {
        var index = AnalyticsComponentsLookup.DelayedEvent;
        var component = (DelayedEventComponent)CreateComponent(index, typeof(DelayedEventComponent));
        component.name = newName;
        AddComponent(index, component);
    }

    public void ReplaceDelayedEvent(string newName) {
        var index = AnalyticsComponentsLookup.DelayedEvent;
        var component = (DelayedEventComponent)CreateComponent(index, typeof(DelayedEventComponent));
        component.name = newName;
        ReplaceComponent(index, component);
    }

    public void RemoveDelayedEvent() {
        RemoveComponent(AnalyticsComponentsLookup.DelayedEvent);
    }

    /// <summary>
    /// A single shared instance used whenever the Destroyed pool is empty; because the marker holds
    /// no data, the same object can sit on many entities at once.
    /// </summary>
    static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();

    /// <summary>
    /// A flag rather than a value: true attaches the marker, false removes it, and reading reports
    /// whether it is attached.
    /// </summary>
    public bool isDestroyed {
        get { return HasComponent(AnalyticsComponentsLookup.Destroyed); }
        set {
            // Setting the current value again does nothing; without this check, a second true
            // would make AddComponent throw and a second false would make RemoveComponent throw.
            if (value != isDestroyed) {
                var index = AnalyticsComponentsLookup.Destroyed;
                if (value) {
                    // Skips CreateComponent and pops from this index's pool directly, so a
                    // previously removed marker is reused before the shared instance is.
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

    public FirebaseEventComponent firebaseEvent { get { return (FirebaseEventComponent)GetComponent(AnalyticsComponentsLookup.FirebaseEvent); } }
    public bool hasFirebaseEvent { get { return HasComponent(AnalyticsComponentsLookup.FirebaseEvent); } }

    /// <summary>
    /// The parameters dictionary is stored by reference, so changes made to it afterwards are seen
    /// through the component without any change event.
    /// </summary>
    public void AddFirebaseEvent(string newName, System.Collections.Generic.Dictionary<string, object> newParameters) {
        var index = AnalyticsComponentsLookup.FirebaseEvent;
        var component = (FirebaseEventComponent)CreateComponent(index, typeof(FirebaseEventComponent));
        component.name = newName;
        component.parameters = newParameters;
        AddComponent(index, component);
    }

    public void ReplaceFirebaseEvent(string newName, System.Collections.Generic.Dictionary<string, object> newParameters) {
        var index = AnalyticsComponentsLookup.FirebaseEvent;
        var component = (FirebaseEventComponent)CreateComponent(index, typeof(FirebaseEventComponent));
        component.name = newName;
        component.parameters = newParameters;
        ReplaceComponent(index, component);
    }

    public void RemoveFirebaseEvent() {
        RemoveComponent(AnalyticsComponentsLookup.FirebaseEvent);
    }

    /// <summary>
    /// Stores the screen id and class together; ReplaceFirebaseScreen rewrites both even when only
    /// one of them differs.
    /// </summary>
    public FirebaseScreenComponent firebaseScreen { get { return (FirebaseScreenComponent)GetComponent(AnalyticsComponentsLookup.FirebaseScreen); } }
    public bool hasFirebaseScreen { get { return HasComponent(AnalyticsComponentsLookup.FirebaseScreen); } }

    public void AddFirebaseScreen(string newScreenId, string newScreenClass) {
        var index = AnalyticsComponentsLookup.FirebaseScreen;
        var component = (FirebaseScreenComponent)CreateComponent(index, typeof(FirebaseScreenComponent));
        component.screenId = newScreenId;
        component.screenClass = newScreenClass;
        AddComponent(index, component);
    }

    public void ReplaceFirebaseScreen(string newScreenId, string newScreenClass) {
        var index = AnalyticsComponentsLookup.FirebaseScreen;
        var component = (FirebaseScreenComponent)CreateComponent(index, typeof(FirebaseScreenComponent));
        component.screenId = newScreenId;
        component.screenClass = newScreenClass;
        ReplaceComponent(index, component);
    }

    public void RemoveFirebaseScreen() {
        RemoveComponent(AnalyticsComponentsLookup.FirebaseScreen);
    }

    /// <summary>
    /// A name and value pair set as a unit: Replace always rewrites both fields.
    /// </summary>
    public FirebaseUserPropertyComponent firebaseUserProperty { get { return (FirebaseUserPropertyComponent)GetComponent(AnalyticsComponentsLookup.FirebaseUserProperty); } }
    public bool hasFirebaseUserProperty { get { return HasComponent(AnalyticsComponentsLookup.FirebaseUserProperty); } }

    public void AddFirebaseUserProperty(string newName, string newValue) {
        var index = AnalyticsComponentsLookup.FirebaseUserProperty;
        var component = (FirebaseUserPropertyComponent)CreateComponent(index, typeof(FirebaseUserPropertyComponent));
        component.name = newName;
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceFirebaseUserProperty(string newName, string newValue) {
        var index = AnalyticsComponentsLookup.FirebaseUserProperty;
        var component = (FirebaseUserPropertyComponent)CreateComponent(index, typeof(FirebaseUserPropertyComponent));
        component.name = newName;
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveFirebaseUserProperty() {
        RemoveComponent(AnalyticsComponentsLookup.FirebaseUserProperty);
    }

    /// <summary>
    /// Holds one LeagueEnterType value under the LeagueTypeEnter index; the property and method
    /// names follow the index name, not the enum name.
    /// </summary>
    public LeagueTypeEnterComponent leagueTypeEnter { get { return (LeagueTypeEnterComponent)GetComponent(AnalyticsComponentsLookup.LeagueTypeEnter); } }
    public bool hasLeagueTypeEnter { get { return HasComponent(AnalyticsComponentsLookup.LeagueTypeEnter); } }

    public void AddLeagueTypeEnter(LeagueEnterType newValue) {
        var index = AnalyticsComponentsLookup.LeagueTypeEnter;
        var component = (LeagueTypeEnterComponent)CreateComponent(index, typeof(LeagueTypeEnterComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLeagueTypeEnter(LeagueEnterType newValue) {
        var index = AnalyticsComponentsLookup.LeagueTypeEnter;
        var component = (LeagueTypeEnterComponent)CreateComponent(index, typeof(LeagueTypeEnterComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLeagueTypeEnter() {
        RemoveComponent(AnalyticsComponentsLookup.LeagueTypeEnter);
    }

    /// <summary>
    /// The remaining time is a float with no range check here, so negative values or NaN are stored
    /// as given.
    /// </summary>
    public TimeRemainingComponent timeRemaining { get { return (TimeRemainingComponent)GetComponent(AnalyticsComponentsLookup.TimeRemaining); } }
    public bool hasTimeRemaining { get { return HasComponent(AnalyticsComponentsLookup.TimeRemaining); } }

    public void AddTimeRemaining(float newValue) {
        var index = AnalyticsComponentsLookup.TimeRemaining;
        var component = (TimeRemainingComponent)CreateComponent(index, typeof(TimeRemainingComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each call swaps in a different component instance and raises a replaced event even when
    /// newValue equals the stored value, so calling it repeatedly with the same number still
    /// produces an event each time.
    /// </summary>
    public void ReplaceTimeRemaining(float newValue) {
        var index = AnalyticsComponentsLookup.TimeRemaining;
        var component = (TimeRemainingComponent)CreateComponent(index, typeof(TimeRemainingComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTimeRemaining() {
        RemoveComponent(AnalyticsComponentsLookup.TimeRemaining);
    }

    public ViewComponent view { get { return (ViewComponent)GetComponent(AnalyticsComponentsLookup.View); } }
    public bool hasView { get { return HasComponent(AnalyticsComponentsLookup.View); } }

    /// <summary>
    /// Stores the IView reference as given, null included; no check is made here.
    /// </summary>
    public void AddView(IView newValue) {
        var index = AnalyticsComponentsLookup.View;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceView(IView newValue) {
        var index = AnalyticsComponentsLookup.View;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Only detaches the component; the object the IView refers to is not touched by this call.
    /// </summary>
    public void RemoveView() {
        RemoveComponent(AnalyticsComponentsLookup.View);
    }
}
