/*
 * Gives league entities typed access to their components on top of the Entitas `Entity` base,
 * reaching each component through its `LeagueComponentsLookup` index. Data components get a
 * getter, a has-check and Add, Replace and Remove methods, which fill a component from
 * `CreateComponent` and hand it to the base. Flag components are toggled through a bool property.
 * Listener components hold a list that single listeners are added to or taken from. Each method
 * ends in `AddComponent`, `ReplaceComponent` or `RemoveComponent`, so the base can raise its
 * change events. Setting `isDestroyed` is what `MultiDestroySystem` reacts to when it tears down
 * the entity's view.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

/// <summary>
/// The marker interfaces let systems that span several contexts handle league entities by a
/// component they share; `MultiDestroySystem` does this through `IDestroyableEntity`.
/// </summary>
public sealed class LeagueEntity : Entity, IDestroyableEntity, IParentableEntity, IViewableEntity, IAssetEntity, IAssetLoadedEntity, IDestroyedEntity, IParentEntity, IPoolViewEntity, IViewEntity {

    /// <summary>
    /// Reads the component at its lookup index and casts it; the getter makes no check of its own,
    /// so test `hasAnyLeagueBorderMedalListener` first.
    /// </summary>
    public AnyLeagueBorderMedalListenerComponent anyLeagueBorderMedalListener { get { return (AnyLeagueBorderMedalListenerComponent)GetComponent(LeagueComponentsLookup.AnyLeagueBorderMedalListener); } }
    public bool hasAnyLeagueBorderMedalListener { get { return HasComponent(LeagueComponentsLookup.AnyLeagueBorderMedalListener); } }

    /// <summary>
    /// Stores the given list reference as the component's value without copying it. Add fails if
    /// the entity already has this component, so use Replace when it may already be there.
    /// </summary>
    public void AddAnyLeagueBorderMedalListener(System.Collections.Generic.List<IAnyLeagueBorderMedalListener> newValue) {
        var index = LeagueComponentsLookup.AnyLeagueBorderMedalListener;
        // `CreateComponent` may hand back a pooled instance for this index rather than a new one,
        // which is why every field is assigned before the component is attached.
        var component = (AnyLeagueBorderMedalListenerComponent)CreateComponent(index, typeof(AnyLeagueBorderMedalListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches a new component in place of the current one; if the entity has none yet, the base
    /// adds it instead, so this works on first use as well.
    /// </summary>
    public void ReplaceAnyLeagueBorderMedalListener(System.Collections.Generic.List<IAnyLeagueBorderMedalListener> newValue) {
        var index = LeagueComponentsLookup.AnyLeagueBorderMedalListener;
        var component = (AnyLeagueBorderMedalListenerComponent)CreateComponent(index, typeof(AnyLeagueBorderMedalListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Drops the whole listener list at once; the component must be present, or the base fails.
    /// </summary>
    public void RemoveAnyLeagueBorderMedalListener() {
        RemoveComponent(LeagueComponentsLookup.AnyLeagueBorderMedalListener);
    }

    /// <summary>
    /// Appends one listener to the list the component already holds, or to a new list when there is
    /// none. The list is changed in place and then passed to Replace, so the base raises a replace
    /// event; changing the list alone would notify nothing. Duplicates are not checked, so adding
    /// the same listener twice leaves two entries.
    /// </summary>
    public void AddAnyLeagueBorderMedalListener(IAnyLeagueBorderMedalListener value) {
        var listeners = hasAnyLeagueBorderMedalListener
            ? anyLeagueBorderMedalListener.value
            : new System.Collections.Generic.List<IAnyLeagueBorderMedalListener>();
        listeners.Add(value);
        ReplaceAnyLeagueBorderMedalListener(listeners);
    }

    /// <summary>
    /// The component must already be present, because the list is read through the getter with no
    /// has-check. `List.Remove` drops only the first match: with [A, A], removing A leaves [A] and
    /// the component stays. With [A], removing A leaves a count of 0, so by default the component
    /// is removed and the has-check turns false. Passing false keeps an empty list attached.
    /// Removing a listener that is not in the list still ends in a Replace.
    /// </summary>
    public void RemoveAnyLeagueBorderMedalListener(IAnyLeagueBorderMedalListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyLeagueBorderMedalListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyLeagueBorderMedalListener();
        } else {
            ReplaceAnyLeagueBorderMedalListener(listeners);
        }
    }

    /// <summary>
    /// Same pattern as the border medal listener, keyed on the `AnyLeagueLinkListener` index; the
    /// getter fails if the component is absent.
    /// </summary>
    public AnyLeagueLinkListenerComponent anyLeagueLinkListener { get { return (AnyLeagueLinkListenerComponent)GetComponent(LeagueComponentsLookup.AnyLeagueLinkListener); } }
    public bool hasAnyLeagueLinkListener { get { return HasComponent(LeagueComponentsLookup.AnyLeagueLinkListener); } }

    /// <summary>
    /// The list passed in becomes the component's value by reference, so later changes to it by the
    /// caller are seen through this component.
    /// </summary>
    public void AddAnyLeagueLinkListener(System.Collections.Generic.List<IAnyLeagueLinkListener> newValue) {
        var index = LeagueComponentsLookup.AnyLeagueLinkListener;
        var component = (AnyLeagueLinkListenerComponent)CreateComponent(index, typeof(AnyLeagueLinkListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Usable whether or not the component exists; each call attaches a newly created component and
    /// raises a replace event.
    /// </summary>
    public void ReplaceAnyLeagueLinkListener(System.Collections.Generic.List<IAnyLeagueLinkListener> newValue) {
        var index = LeagueComponentsLookup.AnyLeagueLinkListener;
        var component = (AnyLeagueLinkListenerComponent)CreateComponent(index, typeof(AnyLeagueLinkListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyLeagueLinkListener() {
        RemoveComponent(LeagueComponentsLookup.AnyLeagueLinkListener);
    }

    /// <summary>
    /// A first call creates the list and attaches it through Replace; later calls grow the same
    /// list object.
    /// </summary>
    public void AddAnyLeagueLinkListener(IAnyLeagueLinkListener value) {
        var listeners = hasAnyLeagueLinkListener
            ? anyLeagueLinkListener.value
            : new System.Collections.Generic.List<IAnyLeagueLinkListener>();
        listeners.Add(value);
        ReplaceAnyLeagueLinkListener(listeners);
    }

    /// <summary>
    /// Example: with [A, B], removing B leaves [A] and a Replace. Removing A next empties the list,
    /// and by default the component is removed, so `hasAnyLeagueLinkListener` becomes false.
    /// </summary>
    public void RemoveAnyLeagueLinkListener(IAnyLeagueLinkListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyLeagueLinkListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyLeagueLinkListener();
        } else {
            ReplaceAnyLeagueLinkListener(listeners);
        }
    }

    /// <summary>
    /// Getter and has-check for the link rank listener list; read the has-check first, because the
    /// getter does not test presence.
    /// </summary>
    public AnyLeagueLinkRankListenerComponent anyLeagueLinkRankListener { get { return (AnyLeagueLinkRankListenerComponent)GetComponent(LeagueComponentsLookup.AnyLeagueLinkRankListener); } }
    public bool hasAnyLeagueLinkRankListener { get { return HasComponent(LeagueComponentsLookup.AnyLeagueLinkRankListener); } }

    /// <summary>
    /// Fails if the entity already has a link rank listener component; Replace overwrites instead.
    /// </summary>
    public void AddAnyLeagueLinkRankListener(System.Collections.Generic.List<IAnyLeagueLinkRankListener> newValue) {
        var index = LeagueComponentsLookup.AnyLeagueLinkRankListener;
        var component = (AnyLeagueLinkRankListenerComponent)CreateComponent(index, typeof(AnyLeagueLinkRankListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Creates and fills a fresh component and swaps it in, adding it if none was there.
    /// </summary>
    public void ReplaceAnyLeagueLinkRankListener(System.Collections.Generic.List<IAnyLeagueLinkRankListener> newValue) {
        var index = LeagueComponentsLookup.AnyLeagueLinkRankListener;
        var component = (AnyLeagueLinkRankListenerComponent)CreateComponent(index, typeof(AnyLeagueLinkRankListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyLeagueLinkRankListener() {
        RemoveComponent(LeagueComponentsLookup.AnyLeagueLinkRankListener);
    }

    /// <summary>
    /// Adding the same listener twice keeps two entries, since no duplicate check is made.
    /// </summary>
    public void AddAnyLeagueLinkRankListener(IAnyLeagueLinkRankListener value) {
        var listeners = hasAnyLeagueLinkRankListener
            ? anyLeagueLinkRankListener.value
            : new System.Collections.Generic.List<IAnyLeagueLinkRankListener>();
        listeners.Add(value);
        ReplaceAnyLeagueLinkRankListener(listeners);
    }

    /// <summary>
    /// With `removeComponentWhenEmpty` false, an emptied list stays attached and
    /// `hasAnyLeagueLinkRankListener` remains true.
    /// </summary>
    public void RemoveAnyLeagueLinkRankListener(IAnyLeagueLinkRankListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyLeagueLinkRankListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyLeagueLinkRankListener();
        } else {
            ReplaceAnyLeagueLinkRankListener(listeners);
        }
    }

    /// <summary>
    /// Getter and has-check for the reward listener list, following the same pattern as the other
    /// listener components.
    /// </summary>
    public AnyLeagueRewardListenerComponent anyLeagueRewardListener { get { return (AnyLeagueRewardListenerComponent)GetComponent(LeagueComponentsLookup.AnyLeagueRewardListener); } }
    public bool hasAnyLeagueRewardListener { get { return HasComponent(LeagueComponentsLookup.AnyLeagueRewardListener); } }

    /// <summary>
    /// Add fails on an entity that already holds the reward listener component.
    /// </summary>
    public void AddAnyLeagueRewardListener(System.Collections.Generic.List<IAnyLeagueRewardListener> newValue) {
        var index = LeagueComponentsLookup.AnyLeagueRewardListener;
        var component = (AnyLeagueRewardListenerComponent)CreateComponent(index, typeof(AnyLeagueRewardListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the component, or adds it when missing, so it can seed or overwrite the list.
    /// </summary>
    public void ReplaceAnyLeagueRewardListener(System.Collections.Generic.List<IAnyLeagueRewardListener> newValue) {
        var index = LeagueComponentsLookup.AnyLeagueRewardListener;
        var component = (AnyLeagueRewardListenerComponent)CreateComponent(index, typeof(AnyLeagueRewardListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyLeagueRewardListener() {
        RemoveComponent(LeagueComponentsLookup.AnyLeagueRewardListener);
    }

    /// <summary>
    /// Reuses the held list when present; otherwise a new list is started and attached through
    /// Replace.
    /// </summary>
    public void AddAnyLeagueRewardListener(IAnyLeagueRewardListener value) {
        var listeners = hasAnyLeagueRewardListener
            ? anyLeagueRewardListener.value
            : new System.Collections.Generic.List<IAnyLeagueRewardListener>();
        listeners.Add(value);
        ReplaceAnyLeagueRewardListener(listeners);
    }

    /// <summary>
    /// Needs the component present. An emptied list removes the component unless the caller passes
    /// false.
    /// </summary>
    public void RemoveAnyLeagueRewardListener(IAnyLeagueRewardListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyLeagueRewardListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyLeagueRewardListener();
        } else {
            ReplaceAnyLeagueRewardListener(listeners);
        }
    }

    /// <summary>
    /// Holds an asset name. `isAssetLoaded` below is a separate flag, and nothing in this class
    /// links the two.
    /// </summary>
    public AssetComponent asset { get { return (AssetComponent)GetComponent(LeagueComponentsLookup.Asset); } }
    public bool hasAsset { get { return HasComponent(LeagueComponentsLookup.Asset); } }

    /// <summary>
    /// Fails if an asset component is already attached; use `ReplaceAsset` to change the name.
    /// </summary>
    public void AddAsset(string newName) {
        var index = LeagueComponentsLookup.Asset;
        var component = (AssetComponent)CreateComponent(index, typeof(AssetComponent));
        component.name = newName;
        AddComponent(index, component);
    }

    /// <summary>
    /// Sets a new name whether or not an asset component exists yet, raising a replace event when
    /// one did.
    /// </summary>
    public void ReplaceAsset(string newName) {
        var index = LeagueComponentsLookup.Asset;
        var component = (AssetComponent)CreateComponent(index, typeof(AssetComponent));
        component.name = newName;
        ReplaceComponent(index, component);
    }

    public void RemoveAsset() {
        RemoveComponent(LeagueComponentsLookup.Asset);
    }

    /// <summary>
    /// Single shared flag instance, used only when the component pool for this index is empty.
    /// </summary>
    static readonly AssetLoadedComponent assetLoadedComponent = new AssetLoadedComponent();

    /// <summary>
    /// The getter reports whether the flag component is attached; the setter adds or removes it to
    /// match the value given.
    /// </summary>
    public bool isAssetLoaded {
        get { return HasComponent(LeagueComponentsLookup.AssetLoaded); }
        set {
            // Returns early when the state already matches, so setting true twice, or false on an
            // entity without the flag, never reaches `AddComponent` or `RemoveComponent`, which
            // fail on a duplicate or missing component.
            if (value != isAssetLoaded) {
                var index = LeagueComponentsLookup.AssetLoaded;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // A pooled instance is preferred. With an empty pool, the one static instance
                    // is attached, so the same object can sit on many entities at once and must
                    // carry no per-entity data.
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
    /// Integer border level, stored as given with no range check.
    /// </summary>
    public BorderLevelComponent borderLevel { get { return (BorderLevelComponent)GetComponent(LeagueComponentsLookup.BorderLevel); } }
    public bool hasBorderLevel { get { return HasComponent(LeagueComponentsLookup.BorderLevel); } }

    /// <summary>
    /// Fails if a border level is already attached; `ReplaceBorderLevel` overwrites instead.
    /// </summary>
    public void AddBorderLevel(int newLevel) {
        var index = LeagueComponentsLookup.BorderLevel;
        var component = (BorderLevelComponent)CreateComponent(index, typeof(BorderLevelComponent));
        component.level = newLevel;
        AddComponent(index, component);
    }

    /// <summary>
    /// Changes the level through a replace, so observers of this component see the update.
    /// </summary>
    public void ReplaceBorderLevel(int newLevel) {
        var index = LeagueComponentsLookup.BorderLevel;
        var component = (BorderLevelComponent)CreateComponent(index, typeof(BorderLevelComponent));
        component.level = newLevel;
        ReplaceComponent(index, component);
    }

    public void RemoveBorderLevel() {
        RemoveComponent(LeagueComponentsLookup.BorderLevel);
    }

    /// <summary>
    /// Listener list for border level changes, read only after checking `hasBorderLevelListener`.
    /// </summary>
    public BorderLevelListenerComponent borderLevelListener { get { return (BorderLevelListenerComponent)GetComponent(LeagueComponentsLookup.BorderLevelListener); } }
    public bool hasBorderLevelListener { get { return HasComponent(LeagueComponentsLookup.BorderLevelListener); } }

    public void AddBorderLevelListener(System.Collections.Generic.List<IBorderLevelListener> newValue) {
        var index = LeagueComponentsLookup.BorderLevelListener;
        var component = (BorderLevelListenerComponent)CreateComponent(index, typeof(BorderLevelListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Overwrites or seeds the listener list in one call.
    /// </summary>
    public void ReplaceBorderLevelListener(System.Collections.Generic.List<IBorderLevelListener> newValue) {
        var index = LeagueComponentsLookup.BorderLevelListener;
        var component = (BorderLevelListenerComponent)CreateComponent(index, typeof(BorderLevelListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBorderLevelListener() {
        RemoveComponent(LeagueComponentsLookup.BorderLevelListener);
    }

    /// <summary>
    /// Grows the held list in place, then replaces the component to raise the change event.
    /// </summary>
    public void AddBorderLevelListener(IBorderLevelListener value) {
        var listeners = hasBorderLevelListener
            ? borderLevelListener.value
            : new System.Collections.Generic.List<IBorderLevelListener>();
        listeners.Add(value);
        ReplaceBorderLevelListener(listeners);
    }

    /// <summary>
    /// The component must exist. Removing the last listener removes the component unless false is
    /// passed.
    /// </summary>
    public void RemoveBorderLevelListener(IBorderLevelListener value, bool removeComponentWhenEmpty = true) {
        var listeners = borderLevelListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveBorderLevelListener();
        } else {
            ReplaceBorderLevelListener(listeners);
        }
    }

    /// <summary>
    /// Integer border value, stored as given; nothing here ties it to `borderLevel`.
    /// </summary>
    public BorderValueComponent borderValue { get { return (BorderValueComponent)GetComponent(LeagueComponentsLookup.BorderValue); } }
    public bool hasBorderValue { get { return HasComponent(LeagueComponentsLookup.BorderValue); } }

    public void AddBorderValue(int newValue) {
        var index = LeagueComponentsLookup.BorderValue;
        var component = (BorderValueComponent)CreateComponent(index, typeof(BorderValueComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the value, adding the component if it was missing.
    /// </summary>
    public void ReplaceBorderValue(int newValue) {
        var index = LeagueComponentsLookup.BorderValue;
        var component = (BorderValueComponent)CreateComponent(index, typeof(BorderValueComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBorderValue() {
        RemoveComponent(LeagueComponentsLookup.BorderValue);
    }

    /// <summary>
    /// Listener list for border value changes; the getter fails when the component is absent.
    /// </summary>
    public BorderValueListenerComponent borderValueListener { get { return (BorderValueListenerComponent)GetComponent(LeagueComponentsLookup.BorderValueListener); } }
    public bool hasBorderValueListener { get { return HasComponent(LeagueComponentsLookup.BorderValueListener); } }

    public void AddBorderValueListener(System.Collections.Generic.List<IBorderValueListener> newValue) {
        var index = LeagueComponentsLookup.BorderValueListener;
        var component = (BorderValueListenerComponent)CreateComponent(index, typeof(BorderValueListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceBorderValueListener(System.Collections.Generic.List<IBorderValueListener> newValue) {
        var index = LeagueComponentsLookup.BorderValueListener;
        var component = (BorderValueListenerComponent)CreateComponent(index, typeof(BorderValueListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBorderValueListener() {
        RemoveComponent(LeagueComponentsLookup.BorderValueListener);
    }

    /// <summary>
    /// The first listener starts a new list; later ones are appended to the list already held.
    /// </summary>
    public void AddBorderValueListener(IBorderValueListener value) {
        var listeners = hasBorderValueListener
            ? borderValueListener.value
            : new System.Collections.Generic.List<IBorderValueListener>();
        listeners.Add(value);
        ReplaceBorderValueListener(listeners);
    }

    /// <summary>
    /// Example: with [A], removing A leaves 0 entries and removes the component; with false passed,
    /// an empty list stays attached instead.
    /// </summary>
    public void RemoveBorderValueListener(IBorderValueListener value, bool removeComponentWhenEmpty = true) {
        var listeners = borderValueListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveBorderValueListener();
        } else {
            ReplaceBorderValueListener(listeners);
        }
    }

    /// <summary>
    /// Shared instance for the destroyed flag, used when no pooled one is free.
    /// </summary>
    static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();

    /// <summary>
    /// Setting this to true adds the flag that the league collector in `MultiDestroySystem`
    /// watches. When that system next executes, the entity's view is handed to the view service, as
    /// long as the flag is still set.
    /// </summary>
    public bool isDestroyed {
        get { return HasComponent(LeagueComponentsLookup.Destroyed); }
        set {
            // The early return makes repeated sets harmless; only a real change adds or removes
            // the component.
            if (value != isDestroyed) {
                var index = LeagueComponentsLookup.Destroyed;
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
    /// Holds a reference to another league entity; nothing here checks it for null or for being
    /// destroyed.
    /// </summary>
    public LeagueBorderMedalComponent leagueBorderMedal { get { return (LeagueBorderMedalComponent)GetComponent(LeagueComponentsLookup.LeagueBorderMedal); } }
    public bool hasLeagueBorderMedal { get { return HasComponent(LeagueComponentsLookup.LeagueBorderMedal); } }

    /// <summary>
    /// Fails if a border medal component is already attached.
    /// </summary>
    public void AddLeagueBorderMedal(LeagueEntity newHandler) {
        var index = LeagueComponentsLookup.LeagueBorderMedal;
        var component = (LeagueBorderMedalComponent)CreateComponent(index, typeof(LeagueBorderMedalComponent));
        component.handler = newHandler;
        AddComponent(index, component);
    }

    /// <summary>
    /// Points the medal at a different handler entity through a replace.
    /// </summary>
    public void ReplaceLeagueBorderMedal(LeagueEntity newHandler) {
        var index = LeagueComponentsLookup.LeagueBorderMedal;
        var component = (LeagueBorderMedalComponent)CreateComponent(index, typeof(LeagueBorderMedalComponent));
        component.handler = newHandler;
        ReplaceComponent(index, component);
    }

    public void RemoveLeagueBorderMedal() {
        RemoveComponent(LeagueComponentsLookup.LeagueBorderMedal);
    }

    /// <summary>
    /// Shared instance for the league link flag, used when the pool is empty.
    /// </summary>
    static readonly LeagueLinkComponent leagueLinkComponent = new LeagueLinkComponent();

    /// <summary>
    /// Toggles the league link flag, changing the component only when the value actually changes.
    /// </summary>
    public bool isLeagueLink {
        get { return HasComponent(LeagueComponentsLookup.LeagueLink); }
        set {
            if (value != isLeagueLink) {
                var index = LeagueComponentsLookup.LeagueLink;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : leagueLinkComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared instance for the link rank flag; it may sit on several entities at once.
    /// </summary>
    static readonly LeagueLinkRankComponent leagueLinkRankComponent = new LeagueLinkRankComponent();

    /// <summary>
    /// Same toggle pattern as `isLeagueLink`, keyed on the `LeagueLinkRank` index.
    /// </summary>
    public bool isLeagueLinkRank {
        get { return HasComponent(LeagueComponentsLookup.LeagueLinkRank); }
        set {
            if (value != isLeagueLinkRank) {
                var index = LeagueComponentsLookup.LeagueLinkRank;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : leagueLinkRankComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Listener list for parent changes on a league entity; check `hasLeagueParentListener` before
    /// reading it.
    /// </summary>
    public LeagueParentListenerComponent leagueParentListener { get { return (LeagueParentListenerComponent)GetComponent(LeagueComponentsLookup.LeagueParentListener); } }
    public bool hasLeagueParentListener { get { return HasComponent(LeagueComponentsLookup.LeagueParentListener); } }

    public void AddLeagueParentListener(System.Collections.Generic.List<ILeagueParentListener> newValue) {
        var index = LeagueComponentsLookup.LeagueParentListener;
        var component = (LeagueParentListenerComponent)CreateComponent(index, typeof(LeagueParentListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLeagueParentListener(System.Collections.Generic.List<ILeagueParentListener> newValue) {
        var index = LeagueComponentsLookup.LeagueParentListener;
        var component = (LeagueParentListenerComponent)CreateComponent(index, typeof(LeagueParentListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLeagueParentListener() {
        RemoveComponent(LeagueComponentsLookup.LeagueParentListener);
    }

    /// <summary>
    /// Appends without a duplicate check, then replaces the component so the change is announced.
    /// </summary>
    public void AddLeagueParentListener(ILeagueParentListener value) {
        var listeners = hasLeagueParentListener
            ? leagueParentListener.value
            : new System.Collections.Generic.List<ILeagueParentListener>();
        listeners.Add(value);
        ReplaceLeagueParentListener(listeners);
    }

    /// <summary>
    /// The component must already exist. Only the first matching listener is removed, and an
    /// emptied list removes the component by default.
    /// </summary>
    public void RemoveLeagueParentListener(ILeagueParentListener value, bool removeComponentWhenEmpty = true) {
        var listeners = leagueParentListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveLeagueParentListener();
        } else {
            ReplaceLeagueParentListener(listeners);
        }
    }

    /// <summary>
    /// Pairs a `LeagueLink` with a handler entity in one component.
    /// </summary>
    public LeagueRewardComponent leagueReward { get { return (LeagueRewardComponent)GetComponent(LeagueComponentsLookup.LeagueReward); } }
    public bool hasLeagueReward { get { return HasComponent(LeagueComponentsLookup.LeagueReward); } }

    /// <summary>
    /// Both fields are set together, and Add fails if a reward is already attached.
    /// </summary>
    public void AddLeagueReward(LeagueLink newLink, LeagueEntity newHandler) {
        var index = LeagueComponentsLookup.LeagueReward;
        var component = (LeagueRewardComponent)CreateComponent(index, typeof(LeagueRewardComponent));
        component.link = newLink;
        component.handler = newHandler;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace always needs both values, so to change only one, pass the other's current value read
    /// from `leagueReward`.
    /// </summary>
    public void ReplaceLeagueReward(LeagueLink newLink, LeagueEntity newHandler) {
        var index = LeagueComponentsLookup.LeagueReward;
        var component = (LeagueRewardComponent)CreateComponent(index, typeof(LeagueRewardComponent));
        component.link = newLink;
        component.handler = newHandler;
        ReplaceComponent(index, component);
    }

    public void RemoveLeagueReward() {
        RemoveComponent(LeagueComponentsLookup.LeagueReward);
    }

    /// <summary>
    /// Two integers, `actual` and `range`, kept in one component.
    /// </summary>
    public LeagueValueComponent leagueValue { get { return (LeagueValueComponent)GetComponent(LeagueComponentsLookup.LeagueValue); } }
    public bool hasLeagueValue { get { return HasComponent(LeagueComponentsLookup.LeagueValue); } }

    /// <summary>
    /// Values are stored as given; no relation between them, such as `actual` lying within `range`,
    /// is checked here.
    /// </summary>
    public void AddLeagueValue(int newActual, int newRange) {
        var index = LeagueComponentsLookup.LeagueValue;
        var component = (LeagueValueComponent)CreateComponent(index, typeof(LeagueValueComponent));
        component.actual = newActual;
        component.range = newRange;
        AddComponent(index, component);
    }

    /// <summary>
    /// Both numbers are replaced together in one component swap, so observers see them change at
    /// once.
    /// </summary>
    public void ReplaceLeagueValue(int newActual, int newRange) {
        var index = LeagueComponentsLookup.LeagueValue;
        var component = (LeagueValueComponent)CreateComponent(index, typeof(LeagueValueComponent));
        component.actual = newActual;
        component.range = newRange;
        ReplaceComponent(index, component);
    }

    public void RemoveLeagueValue() {
        RemoveComponent(LeagueComponentsLookup.LeagueValue);
    }

    /// <summary>
    /// Listener list for league value changes; the getter does no presence check.
    /// </summary>
    public LeagueValueListenerComponent leagueValueListener { get { return (LeagueValueListenerComponent)GetComponent(LeagueComponentsLookup.LeagueValueListener); } }
    public bool hasLeagueValueListener { get { return HasComponent(LeagueComponentsLookup.LeagueValueListener); } }

    public void AddLeagueValueListener(System.Collections.Generic.List<ILeagueValueListener> newValue) {
        var index = LeagueComponentsLookup.LeagueValueListener;
        var component = (LeagueValueListenerComponent)CreateComponent(index, typeof(LeagueValueListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLeagueValueListener(System.Collections.Generic.List<ILeagueValueListener> newValue) {
        var index = LeagueComponentsLookup.LeagueValueListener;
        var component = (LeagueValueListenerComponent)CreateComponent(index, typeof(LeagueValueListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLeagueValueListener() {
        RemoveComponent(LeagueComponentsLookup.LeagueValueListener);
    }

    /// <summary>
    /// A new list is made only when no component exists; otherwise the held list grows in place.
    /// </summary>
    public void AddLeagueValueListener(ILeagueValueListener value) {
        var listeners = hasLeagueValueListener
            ? leagueValueListener.value
            : new System.Collections.Generic.List<ILeagueValueListener>();
        listeners.Add(value);
        ReplaceLeagueValueListener(listeners);
    }

    /// <summary>
    /// The component must exist. Removing the last listener removes it unless false is passed.
    /// </summary>
    public void RemoveLeagueValueListener(ILeagueValueListener value, bool removeComponentWhenEmpty = true) {
        var listeners = leagueValueListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveLeagueValueListener();
        } else {
            ReplaceLeagueValueListener(listeners);
        }
    }

    /// <summary>
    /// Holds a `Transform` reference together with a `worldPositionStays` flag.
    /// </summary>
    public ParentComponent parent { get { return (ParentComponent)GetComponent(LeagueComponentsLookup.Parent); } }
    public bool hasParent { get { return HasComponent(LeagueComponentsLookup.Parent); } }

    /// <summary>
    /// The pair is stored as given; nothing in this class applies it to a `Transform`. Add fails if
    /// a parent component already exists.
    /// </summary>
    public void AddParent(UnityEngine.Transform newValue, bool newWorldPositionStays) {
        var index = LeagueComponentsLookup.Parent;
        var component = (ParentComponent)CreateComponent(index, typeof(ParentComponent));
        component.value = newValue;
        component.worldPositionStays = newWorldPositionStays;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the parent and flag together, adding the component when none exists.
    /// </summary>
    public void ReplaceParent(UnityEngine.Transform newValue, bool newWorldPositionStays) {
        var index = LeagueComponentsLookup.Parent;
        var component = (ParentComponent)CreateComponent(index, typeof(ParentComponent));
        component.value = newValue;
        component.worldPositionStays = newWorldPositionStays;
        ReplaceComponent(index, component);
    }

    public void RemoveParent() {
        RemoveComponent(LeagueComponentsLookup.Parent);
    }

    /// <summary>
    /// Shared instance for the pool view flag, attached only when the pool is empty.
    /// </summary>
    static readonly PoolViewComponent poolViewComponent = new PoolViewComponent();

    /// <summary>
    /// Toggles the pool view flag; the early return guards against a duplicate add or a missing
    /// remove.
    /// </summary>
    public bool isPoolView {
        get { return HasComponent(LeagueComponentsLookup.PoolView); }
        set {
            if (value != isPoolView) {
                var index = LeagueComponentsLookup.PoolView;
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
    /// Holds the `IView` attached to this entity.
    /// </summary>
    public ViewComponent view { get { return (ViewComponent)GetComponent(LeagueComponentsLookup.View); } }
    public bool hasView { get { return HasComponent(LeagueComponentsLookup.View); } }

    /// <summary>
    /// Fails if a view is already attached; `ReplaceView` swaps it instead.
    /// </summary>
    public void AddView(IView newValue) {
        var index = LeagueComponentsLookup.View;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a different `IView` through a replace, adding the component if none exists.
    /// </summary>
    public void ReplaceView(IView newValue) {
        var index = LeagueComponentsLookup.View;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveView() {
        RemoveComponent(LeagueComponentsLookup.View);
    }
}
