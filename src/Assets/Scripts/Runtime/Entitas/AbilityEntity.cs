/*
 * Gives AbilityEntity typed access to fifteen listener components held at component indices 40
 * through 54, each carrying a List of one listener interface in its value field. Each group pairs
 * a getter and a has flag with Add, Replace and Remove calls that go through the entity's
 * CreateComponent, AddComponent, ReplaceComponent and RemoveComponent methods, always with that
 * group's own fixed index. All groups except the last also take single listeners. Those overloads
 * read the current list or start a new one, change it in place, and pass the same list back
 * through Replace, so the list object outlives the component that wraps it. Removing a single
 * listener reads the component without checking for it first, so a listener must have been added
 * before it can be removed.
 */
using System.Collections.Generic;

public sealed partial class AbilityEntity {

    /// <summary>
    /// Returns the component at index 40 cast to its concrete type. The getter does not consult
    /// hasAnyAbilityTrailListener itself, so a caller that is unsure the component exists checks
    /// that flag first, as the single-listener Add below does.
    /// </summary>
    public AnyAbilityTrailListenerComponent anyAbilityTrailListener {
        get {
            // Every member of this group uses the literal 40. Changing it in one place but not the
            // others would make the getter, the flag and the mutators address different
            // components.
            return (AnyAbilityTrailListenerComponent)GetComponent(40);
        }
    }

    /// <summary>
    /// Becomes true once either Add overload or Replace has put a component at index 40. It turns
    /// false again after RemoveAnyAbilityTrailListener, including the automatic removal when the
    /// last listener is taken out.
    /// </summary>
    public bool hasAnyAbilityTrailListener {
        get { return HasComponent(40); }
    }

    /// <summary>
    /// Installs the caller's list as the component value by reference, so later changes the caller
    /// makes to that list are also seen through anyAbilityTrailListener.value.
    /// </summary>
    public void AddAnyAbilityTrailListener(System.Collections.Generic.List<IAnyAbilityTrailListener> newValue) {
        var index = 40;
        var component = (AnyAbilityTrailListenerComponent)CreateComponent(index, typeof(AnyAbilityTrailListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Wraps the given list in a component instance from CreateComponent and hands it to
    /// ReplaceComponent. The single-listener overloads call this with the list they just changed,
    /// and that is how their edits reach the entity.
    /// </summary>
    public void ReplaceAnyAbilityTrailListener(System.Collections.Generic.List<IAnyAbilityTrailListener> newValue) {
        var index = 40;
        var component = (AnyAbilityTrailListenerComponent)CreateComponent(index, typeof(AnyAbilityTrailListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Drops the whole component, and with it the entity's reference to the listener list, however
    /// many listeners the list holds.
    /// </summary>
    public void RemoveAnyAbilityTrailListener() {
        RemoveComponent(40);
    }

    /// <summary>
    /// Appends one listener and creates the list on first use. With no component yet, adding A
    /// builds [A] and Replace installs it; adding B then appends to that same list, giving [A, B].
    /// </summary>
    public void AddAnyAbilityTrailListener(IAnyAbilityTrailListener value) {
        // The has check keeps the getter from running while the component is absent. When the
        // component is present, its existing list is reused rather than copied.
        var listeners = hasAnyAbilityTrailListener ? anyAbilityTrailListener.value : new List<IAnyAbilityTrailListener>();
        listeners.Add(value);
        // Replace runs on both paths, because Entitas's ReplaceComponent adds a component that is
        // absent and swaps one that is present. List.Add does not reject duplicates, so adding A
        // twice leaves it in the list twice.
        ReplaceAnyAbilityTrailListener(listeners);
    }

    /// <summary>
    /// Takes one listener out of the list. The component must already be present, because the
    /// getter is read without the has check.
    /// </summary>
    public void RemoveAnyAbilityTrailListener(IAnyAbilityTrailListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyAbilityTrailListener.value;
        // List.Remove takes out only the first matching entry, keeps the order of the rest, and
        // leaves the list unchanged when the value is not there.
        listeners.Remove(value);
        // Starting from [A, B], removing A leaves [B] and Replace runs. Removing B then empties
        // the list, and with the default flag the component is removed, so
        // hasAnyAbilityTrailListener turns false.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyAbilityTrailListener();
        } else {
            // Reached when the caller passed false or when listeners remain, so the component can
            // stay on the entity holding an empty list.
            ReplaceAnyAbilityTrailListener(listeners);
        }
    }
    /// <summary>
    /// Reads index 41 with the same unchecked cast as the trail listener getter.
    /// </summary>
    public AnyAbsorbingShieldElementListenerComponent anyAbsorbingShieldElementListener {
        get {
            return (AnyAbsorbingShieldElementListenerComponent)GetComponent(41);
        }
    }

    public bool hasAnyAbsorbingShieldElementListener {
        get { return HasComponent(41); }
    }

    /// <summary>
    /// Takes the list as given, so one list object passed here and also to another entity would be
    /// shared by both.
    /// </summary>
    public void AddAnyAbsorbingShieldElementListener(System.Collections.Generic.List<IAnyAbsorbingShieldElementListener> newValue) {
        var index = 41;
        var component = (AnyAbsorbingShieldElementListenerComponent)CreateComponent(index, typeof(AnyAbsorbingShieldElementListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyAbsorbingShieldElementListener(System.Collections.Generic.List<IAnyAbsorbingShieldElementListener> newValue) {
        var index = 41;
        var component = (AnyAbsorbingShieldElementListenerComponent)CreateComponent(index, typeof(AnyAbsorbingShieldElementListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyAbsorbingShieldElementListener() {
        RemoveComponent(41);
    }

    /// <summary>
    /// A fresh list is started only when hasAnyAbsorbingShieldElementListener is false. Every
    /// listener of this kind on the entity therefore lives in one list object that carries over
    /// from Replace to Replace.
    /// </summary>
    public void AddAnyAbsorbingShieldElementListener(IAnyAbsorbingShieldElementListener value) {
        var listeners = hasAnyAbsorbingShieldElementListener ? anyAbsorbingShieldElementListener.value : new List<IAnyAbsorbingShieldElementListener>();
        listeners.Add(value);
        ReplaceAnyAbsorbingShieldElementListener(listeners);
    }

    /// <summary>
    /// With removeComponentWhenEmpty false, the component at index 41 stays with an empty list, so
    /// the has flag is still true after the last listener leaves and later Adds append to that same
    /// list.
    /// </summary>
    public void RemoveAnyAbsorbingShieldElementListener(IAnyAbsorbingShieldElementListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyAbsorbingShieldElementListener.value;
        listeners.Remove(value);
        // Both conditions are needed: an empty list removes nothing when the caller passed false,
        // and a non-empty list is never dropped.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyAbsorbingShieldElementListener();
        } else {
            ReplaceAnyAbsorbingShieldElementListener(listeners);
        }
    }
    /// <summary>
    /// Getter for index 42; it holds the turbo element listeners and follows the same pattern as
    /// the groups above.
    /// </summary>
    public AnyAbsorbingTurboElementListenerComponent anyAbsorbingTurboElementListener {
        get {
            return (AnyAbsorbingTurboElementListenerComponent)GetComponent(42);
        }
    }

    public bool hasAnyAbsorbingTurboElementListener {
        get { return HasComponent(42); }
    }

    /// <summary>
    /// This overload goes through AddComponent, while the single-listener Add below always routes
    /// through Replace, which works whether or not the component is already there.
    /// </summary>
    public void AddAnyAbsorbingTurboElementListener(System.Collections.Generic.List<IAnyAbsorbingTurboElementListener> newValue) {
        var index = 42;
        var component = (AnyAbsorbingTurboElementListenerComponent)CreateComponent(index, typeof(AnyAbsorbingTurboElementListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyAbsorbingTurboElementListener(System.Collections.Generic.List<IAnyAbsorbingTurboElementListener> newValue) {
        var index = 42;
        var component = (AnyAbsorbingTurboElementListenerComponent)CreateComponent(index, typeof(AnyAbsorbingTurboElementListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyAbsorbingTurboElementListener() {
        RemoveComponent(42);
    }

    /// <summary>
    /// Two entries for one listener mean it sits in the list twice for every reader of
    /// anyAbsorbingTurboElementListener.value.
    /// </summary>
    public void AddAnyAbsorbingTurboElementListener(IAnyAbsorbingTurboElementListener value) {
        var listeners = hasAnyAbsorbingTurboElementListener ? anyAbsorbingTurboElementListener.value : new List<IAnyAbsorbingTurboElementListener>();
        listeners.Add(value);
        ReplaceAnyAbsorbingTurboElementListener(listeners);
    }

    /// <summary>
    /// After adding A twice the list is [A, A]. One call removes a single copy, leaving [A] and
    /// keeping the component; a second call empties the list and removes the component.
    /// </summary>
    public void RemoveAnyAbsorbingTurboElementListener(IAnyAbsorbingTurboElementListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyAbsorbingTurboElementListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyAbsorbingTurboElementListener();
        } else {
            ReplaceAnyAbsorbingTurboElementListener(listeners);
        }
    }
    /// <summary>
    /// Index 43 holds the drone bullet hit listeners and is read without a presence check.
    /// </summary>
    public AnyDroneBulletHitListenerComponent anyDroneBulletHitListener {
        get {
            return (AnyDroneBulletHitListenerComponent)GetComponent(43);
        }
    }

    public bool hasAnyDroneBulletHitListener {
        get { return HasComponent(43); }
    }

    public void AddAnyDroneBulletHitListener(System.Collections.Generic.List<IAnyDroneBulletHitListener> newValue) {
        var index = 43;
        var component = (AnyDroneBulletHitListenerComponent)CreateComponent(index, typeof(AnyDroneBulletHitListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyDroneBulletHitListener(System.Collections.Generic.List<IAnyDroneBulletHitListener> newValue) {
        var index = 43;
        var component = (AnyDroneBulletHitListenerComponent)CreateComponent(index, typeof(AnyDroneBulletHitListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyDroneBulletHitListener() {
        RemoveComponent(43);
    }

    /// <summary>
    /// The list that Replace installs is the very list that was just appended to. A reference
    /// obtained earlier from anyDroneBulletHitListener.value therefore also shows the new entry.
    /// </summary>
    public void AddAnyDroneBulletHitListener(IAnyDroneBulletHitListener value) {
        var listeners = hasAnyDroneBulletHitListener ? anyDroneBulletHitListener.value : new List<IAnyDroneBulletHitListener>();
        listeners.Add(value);
        ReplaceAnyDroneBulletHitListener(listeners);
    }

    /// <summary>
    /// Removing a value that is not in the list still ends in a Replace call. If the list was
    /// already empty and the flag is true, it ends in removal of the component instead.
    /// </summary>
    public void RemoveAnyDroneBulletHitListener(IAnyDroneBulletHitListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyDroneBulletHitListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyDroneBulletHitListener();
        } else {
            ReplaceAnyDroneBulletHitListener(listeners);
        }
    }
    /// <summary>
    /// Index 44 is the drone bullet listener slot, used by all six members of this group.
    /// </summary>
    public AnyDroneBulletListenerComponent anyDroneBulletListener {
        get {
            return (AnyDroneBulletListenerComponent)GetComponent(44);
        }
    }

    public bool hasAnyDroneBulletListener {
        get { return HasComponent(44); }
    }

    public void AddAnyDroneBulletListener(System.Collections.Generic.List<IAnyDroneBulletListener> newValue) {
        var index = 44;
        var component = (AnyDroneBulletListenerComponent)CreateComponent(index, typeof(AnyDroneBulletListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing with a different list drops the old list from the entity. Any listener not copied
    /// into the new list is no longer reachable through anyDroneBulletListener.
    /// </summary>
    public void ReplaceAnyDroneBulletListener(System.Collections.Generic.List<IAnyDroneBulletListener> newValue) {
        var index = 44;
        var component = (AnyDroneBulletListenerComponent)CreateComponent(index, typeof(AnyDroneBulletListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyDroneBulletListener() {
        RemoveComponent(44);
    }

    public void AddAnyDroneBulletListener(IAnyDroneBulletListener value) {
        var listeners = hasAnyDroneBulletListener ? anyDroneBulletListener.value : new List<IAnyDroneBulletListener>();
        listeners.Add(value);
        ReplaceAnyDroneBulletListener(listeners);
    }

    /// <summary>
    /// With [A, B, C], removing B leaves [A, C] in the same order. Replace then installs that list
    /// because it still has entries.
    /// </summary>
    public void RemoveAnyDroneBulletListener(IAnyDroneBulletListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyDroneBulletListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyDroneBulletListener();
        } else {
            ReplaceAnyDroneBulletListener(listeners);
        }
    }
    /// <summary>
    /// Index 45 holds the drone duration listeners.
    /// </summary>
    public AnyDroneDurationListenerComponent anyDroneDurationListener {
        get {
            return (AnyDroneDurationListenerComponent)GetComponent(45);
        }
    }

    public bool hasAnyDroneDurationListener {
        get { return HasComponent(45); }
    }

    /// <summary>
    /// Passing an empty list installs a component whose has flag is true but that holds no
    /// listeners, which is the same state the remove overload leaves when called with false.
    /// </summary>
    public void AddAnyDroneDurationListener(System.Collections.Generic.List<IAnyDroneDurationListener> newValue) {
        var index = 45;
        var component = (AnyDroneDurationListenerComponent)CreateComponent(index, typeof(AnyDroneDurationListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyDroneDurationListener(System.Collections.Generic.List<IAnyDroneDurationListener> newValue) {
        var index = 45;
        var component = (AnyDroneDurationListenerComponent)CreateComponent(index, typeof(AnyDroneDurationListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyDroneDurationListener() {
        RemoveComponent(45);
    }

    public void AddAnyDroneDurationListener(IAnyDroneDurationListener value) {
        var listeners = hasAnyDroneDurationListener ? anyDroneDurationListener.value : new List<IAnyDroneDurationListener>();
        listeners.Add(value);
        ReplaceAnyDroneDurationListener(listeners);
    }

    /// <summary>
    /// The count is checked after List.Remove, so the decision to drop the component reflects the
    /// list as it is after this removal.
    /// </summary>
    public void RemoveAnyDroneDurationListener(IAnyDroneDurationListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyDroneDurationListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyDroneDurationListener();
        } else {
            ReplaceAnyDroneDurationListener(listeners);
        }
    }
    /// <summary>
    /// Index 46 holds the listeners of the drone duration removed kind, kept in a component
    /// separate from the one at index 45.
    /// </summary>
    public AnyDroneDurationRemovedListenerComponent anyDroneDurationRemovedListener {
        get {
            return (AnyDroneDurationRemovedListenerComponent)GetComponent(46);
        }
    }

    public bool hasAnyDroneDurationRemovedListener {
        get { return HasComponent(46); }
    }

    public void AddAnyDroneDurationRemovedListener(System.Collections.Generic.List<IAnyDroneDurationRemovedListener> newValue) {
        var index = 46;
        var component = (AnyDroneDurationRemovedListenerComponent)CreateComponent(index, typeof(AnyDroneDurationRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyDroneDurationRemovedListener(System.Collections.Generic.List<IAnyDroneDurationRemovedListener> newValue) {
        var index = 46;
        var component = (AnyDroneDurationRemovedListenerComponent)CreateComponent(index, typeof(AnyDroneDurationRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// The entity keeps the list at index 46 until this runs, even when the list has become empty.
    /// </summary>
    public void RemoveAnyDroneDurationRemovedListener() {
        RemoveComponent(46);
    }

    /// <summary>
    /// The first Add on an entity without this component creates the list and installs it, and each
    /// later Add grows that same list by one.
    /// </summary>
    public void AddAnyDroneDurationRemovedListener(IAnyDroneDurationRemovedListener value) {
        var listeners = hasAnyDroneDurationRemovedListener ? anyDroneDurationRemovedListener.value : new List<IAnyDroneDurationRemovedListener>();
        listeners.Add(value);
        ReplaceAnyDroneDurationRemovedListener(listeners);
    }

    /// <summary>
    /// Needs a component at index 46 to be present, since anyDroneDurationRemovedListener is read
    /// before anything else.
    /// </summary>
    public void RemoveAnyDroneDurationRemovedListener(IAnyDroneDurationRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyDroneDurationRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyDroneDurationRemovedListener();
        } else {
            ReplaceAnyDroneDurationRemovedListener(listeners);
        }
    }
    /// <summary>
    /// Index 47 holds the drone element listeners.
    /// </summary>
    public AnyDroneElementListenerComponent anyDroneElementListener {
        get {
            return (AnyDroneElementListenerComponent)GetComponent(47);
        }
    }

    public bool hasAnyDroneElementListener {
        get { return HasComponent(47); }
    }

    /// <summary>
    /// After this call, the flag hasAnyDroneElementListener reports true no matter what the list
    /// contains.
    /// </summary>
    public void AddAnyDroneElementListener(System.Collections.Generic.List<IAnyDroneElementListener> newValue) {
        var index = 47;
        var component = (AnyDroneElementListenerComponent)CreateComponent(index, typeof(AnyDroneElementListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyDroneElementListener(System.Collections.Generic.List<IAnyDroneElementListener> newValue) {
        var index = 47;
        var component = (AnyDroneElementListenerComponent)CreateComponent(index, typeof(AnyDroneElementListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyDroneElementListener() {
        RemoveComponent(47);
    }

    public void AddAnyDroneElementListener(IAnyDroneElementListener value) {
        var listeners = hasAnyDroneElementListener ? anyDroneElementListener.value : new List<IAnyDroneElementListener>();
        listeners.Add(value);
        ReplaceAnyDroneElementListener(listeners);
    }

    /// <summary>
    /// Only the first equal entry is removed. A listener added three times needs three calls before
    /// it is gone and the component is dropped.
    /// </summary>
    public void RemoveAnyDroneElementListener(IAnyDroneElementListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyDroneElementListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyDroneElementListener();
        } else {
            ReplaceAnyDroneElementListener(listeners);
        }
    }
    /// <summary>
    /// Index 48 holds the drone hide listeners.
    /// </summary>
    public AnyDroneHideListenerComponent anyDroneHideListener {
        get {
            return (AnyDroneHideListenerComponent)GetComponent(48);
        }
    }

    public bool hasAnyDroneHideListener {
        get { return HasComponent(48); }
    }

    public void AddAnyDroneHideListener(System.Collections.Generic.List<IAnyDroneHideListener> newValue) {
        var index = 48;
        var component = (AnyDroneHideListenerComponent)CreateComponent(index, typeof(AnyDroneHideListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Reached from the single-listener overloads every time they change the list, so each Add or
    /// each Remove that leaves entries goes through ReplaceComponent once.
    /// </summary>
    public void ReplaceAnyDroneHideListener(System.Collections.Generic.List<IAnyDroneHideListener> newValue) {
        var index = 48;
        var component = (AnyDroneHideListenerComponent)CreateComponent(index, typeof(AnyDroneHideListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyDroneHideListener() {
        RemoveComponent(48);
    }

    /// <summary>
    /// Adding the first listener when no component exists yields a list of one and creates the
    /// component at index 48.
    /// </summary>
    public void AddAnyDroneHideListener(IAnyDroneHideListener value) {
        var listeners = hasAnyDroneHideListener ? anyDroneHideListener.value : new List<IAnyDroneHideListener>();
        listeners.Add(value);
        ReplaceAnyDroneHideListener(listeners);
    }

    public void RemoveAnyDroneHideListener(IAnyDroneHideListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyDroneHideListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyDroneHideListener();
        } else {
            ReplaceAnyDroneHideListener(listeners);
        }
    }
    /// <summary>
    /// Index 49 holds the drone launch listeners.
    /// </summary>
    public AnyDroneLaunchListenerComponent anyDroneLaunchListener {
        get {
            return (AnyDroneLaunchListenerComponent)GetComponent(49);
        }
    }

    public bool hasAnyDroneLaunchListener {
        get { return HasComponent(49); }
    }

    /// <summary>
    /// Pairs with RemoveAnyDroneLaunchListener below, which removes this component outright
    /// whatever list it holds.
    /// </summary>
    public void AddAnyDroneLaunchListener(System.Collections.Generic.List<IAnyDroneLaunchListener> newValue) {
        var index = 49;
        var component = (AnyDroneLaunchListenerComponent)CreateComponent(index, typeof(AnyDroneLaunchListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyDroneLaunchListener(System.Collections.Generic.List<IAnyDroneLaunchListener> newValue) {
        var index = 49;
        var component = (AnyDroneLaunchListenerComponent)CreateComponent(index, typeof(AnyDroneLaunchListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyDroneLaunchListener() {
        RemoveComponent(49);
    }

    public void AddAnyDroneLaunchListener(IAnyDroneLaunchListener value) {
        var listeners = hasAnyDroneLaunchListener ? anyDroneLaunchListener.value : new List<IAnyDroneLaunchListener>();
        listeners.Add(value);
        ReplaceAnyDroneLaunchListener(listeners);
    }

    /// <summary>
    /// Starting from [A], removing A with removeComponentWhenEmpty false leaves an empty list in
    /// place. A later Add of B then gives [B] in that same list.
    /// </summary>
    public void RemoveAnyDroneLaunchListener(IAnyDroneLaunchListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyDroneLaunchListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyDroneLaunchListener();
        } else {
            ReplaceAnyDroneLaunchListener(listeners);
        }
    }
    /// <summary>
    /// Index 50 holds the drone launch removed listeners, kept apart from the launch listeners at
    /// index 49.
    /// </summary>
    public AnyDroneLaunchRemovedListenerComponent anyDroneLaunchRemovedListener {
        get {
            return (AnyDroneLaunchRemovedListenerComponent)GetComponent(50);
        }
    }

    public bool hasAnyDroneLaunchRemovedListener {
        get { return HasComponent(50); }
    }

    public void AddAnyDroneLaunchRemovedListener(System.Collections.Generic.List<IAnyDroneLaunchRemovedListener> newValue) {
        var index = 50;
        var component = (AnyDroneLaunchRemovedListenerComponent)CreateComponent(index, typeof(AnyDroneLaunchRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Setting value before ReplaceComponent means the component already carries its list when it
    /// is placed on the entity.
    /// </summary>
    public void ReplaceAnyDroneLaunchRemovedListener(System.Collections.Generic.List<IAnyDroneLaunchRemovedListener> newValue) {
        var index = 50;
        var component = (AnyDroneLaunchRemovedListenerComponent)CreateComponent(index, typeof(AnyDroneLaunchRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyDroneLaunchRemovedListener() {
        RemoveComponent(50);
    }

    /// <summary>
    /// The existing list is fetched only when the has flag is true. On an entity without this
    /// component a new list is started instead.
    /// </summary>
    public void AddAnyDroneLaunchRemovedListener(IAnyDroneLaunchRemovedListener value) {
        var listeners = hasAnyDroneLaunchRemovedListener ? anyDroneLaunchRemovedListener.value : new List<IAnyDroneLaunchRemovedListener>();
        listeners.Add(value);
        ReplaceAnyDroneLaunchRemovedListener(listeners);
    }

    public void RemoveAnyDroneLaunchRemovedListener(IAnyDroneLaunchRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyDroneLaunchRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyDroneLaunchRemovedListener();
        } else {
            ReplaceAnyDroneLaunchRemovedListener(listeners);
        }
    }
    /// <summary>
    /// Index 51 holds the EMP listeners.
    /// </summary>
    public AnyEmpListenerComponent anyEmpListener {
        get {
            return (AnyEmpListenerComponent)GetComponent(51);
        }
    }

    public bool hasAnyEmpListener {
        get { return HasComponent(51); }
    }

    /// <summary>
    /// Uses index 51 for both CreateComponent and AddComponent, so the created instance matches the
    /// slot it is placed in.
    /// </summary>
    public void AddAnyEmpListener(System.Collections.Generic.List<IAnyEmpListener> newValue) {
        var index = 51;
        var component = (AnyEmpListenerComponent)CreateComponent(index, typeof(AnyEmpListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyEmpListener(System.Collections.Generic.List<IAnyEmpListener> newValue) {
        var index = 51;
        var component = (AnyEmpListenerComponent)CreateComponent(index, typeof(AnyEmpListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyEmpListener() {
        RemoveComponent(51);
    }

    public void AddAnyEmpListener(IAnyEmpListener value) {
        var listeners = hasAnyEmpListener ? anyEmpListener.value : new List<IAnyEmpListener>();
        listeners.Add(value);
        ReplaceAnyEmpListener(listeners);
    }

    /// <summary>
    /// From [A, B] with removeComponentWhenEmpty true, removing C changes nothing and Replace still
    /// runs. Removing A and then B ends with the component removed.
    /// </summary>
    public void RemoveAnyEmpListener(IAnyEmpListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyEmpListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyEmpListener();
        } else {
            ReplaceAnyEmpListener(listeners);
        }
    }
    /// <summary>
    /// Index 52 holds the energy speed-up listeners.
    /// </summary>
    public AnyEnergySpeedUpListenerComponent anyEnergySpeedUpListener {
        get {
            return (AnyEnergySpeedUpListenerComponent)GetComponent(52);
        }
    }

    public bool hasAnyEnergySpeedUpListener {
        get { return HasComponent(52); }
    }

    public void AddAnyEnergySpeedUpListener(System.Collections.Generic.List<IAnyEnergySpeedUpListener> newValue) {
        var index = 52;
        var component = (AnyEnergySpeedUpListenerComponent)CreateComponent(index, typeof(AnyEnergySpeedUpListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Calling Replace with the list already stored keeps the same entries and only puts a new
    /// component instance around them, as the single-listener overloads do.
    /// </summary>
    public void ReplaceAnyEnergySpeedUpListener(System.Collections.Generic.List<IAnyEnergySpeedUpListener> newValue) {
        var index = 52;
        var component = (AnyEnergySpeedUpListenerComponent)CreateComponent(index, typeof(AnyEnergySpeedUpListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyEnergySpeedUpListener() {
        RemoveComponent(52);
    }

    /// <summary>
    /// No check for an existing entry is made, so the list can grow with repeated registrations of
    /// one listener.
    /// </summary>
    public void AddAnyEnergySpeedUpListener(IAnyEnergySpeedUpListener value) {
        var listeners = hasAnyEnergySpeedUpListener ? anyEnergySpeedUpListener.value : new List<IAnyEnergySpeedUpListener>();
        listeners.Add(value);
        ReplaceAnyEnergySpeedUpListener(listeners);
    }

    public void RemoveAnyEnergySpeedUpListener(IAnyEnergySpeedUpListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyEnergySpeedUpListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyEnergySpeedUpListener();
        } else {
            ReplaceAnyEnergySpeedUpListener(listeners);
        }
    }
    /// <summary>
    /// Index 53 holds the flamethrower listeners.
    /// </summary>
    public AnyFlamethrowerListenerComponent anyFlamethrowerListener {
        get {
            return (AnyFlamethrowerListenerComponent)GetComponent(53);
        }
    }

    public bool hasAnyFlamethrowerListener {
        get { return HasComponent(53); }
    }

    public void AddAnyFlamethrowerListener(System.Collections.Generic.List<IAnyFlamethrowerListener> newValue) {
        var index = 53;
        var component = (AnyFlamethrowerListenerComponent)CreateComponent(index, typeof(AnyFlamethrowerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace, not Add, is the path that works whether or not a component already sits at index
    /// 53.
    /// </summary>
    public void ReplaceAnyFlamethrowerListener(System.Collections.Generic.List<IAnyFlamethrowerListener> newValue) {
        var index = 53;
        var component = (AnyFlamethrowerListenerComponent)CreateComponent(index, typeof(AnyFlamethrowerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyFlamethrowerListener() {
        RemoveComponent(53);
    }

    public void AddAnyFlamethrowerListener(IAnyFlamethrowerListener value) {
        var listeners = hasAnyFlamethrowerListener ? anyFlamethrowerListener.value : new List<IAnyFlamethrowerListener>();
        listeners.Add(value);
        ReplaceAnyFlamethrowerListener(listeners);
    }

    /// <summary>
    /// When the removal leaves listeners behind, or the caller passed false, the changed list is
    /// written back through Replace. Otherwise the component is removed.
    /// </summary>
    public void RemoveAnyFlamethrowerListener(IAnyFlamethrowerListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyFlamethrowerListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyFlamethrowerListener();
        } else {
            ReplaceAnyFlamethrowerListener(listeners);
        }
    }
    /// <summary>
    /// Index 54 holds the flash listeners. This last group has only list-level members, so callers
    /// build and pass the whole list themselves.
    /// </summary>
    public AnyFlashListenerComponent anyFlashListener {
        get {
            return (AnyFlashListenerComponent)GetComponent(54);
        }
    }

    public bool hasAnyFlashListener {
        get { return HasComponent(54); }
    }

    /// <summary>
    /// Takes the full list of flash listeners at once. The entity keeps the reference, so adding to
    /// that list afterwards changes what the component holds.
    /// </summary>
    public void AddAnyFlashListener(System.Collections.Generic.List<IAnyFlashListener> newValue) {
        var index = 54;
        var component = (AnyFlashListenerComponent)CreateComponent(index, typeof(AnyFlashListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the component at index 54 with one wrapping the given list. This is the only way
    /// shown here to change the flash listeners without removing the component.
    /// </summary>
    public void ReplaceAnyFlashListener(System.Collections.Generic.List<IAnyFlashListener> newValue) {
        var index = 54;
        var component = (AnyFlashListenerComponent)CreateComponent(index, typeof(AnyFlashListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the flash listener component at index 54, after which hasAnyFlashListener is false
    /// until a list is added again.
    /// </summary>
    public void RemoveAnyFlashListener() {
        RemoveComponent(54);
    }
}
