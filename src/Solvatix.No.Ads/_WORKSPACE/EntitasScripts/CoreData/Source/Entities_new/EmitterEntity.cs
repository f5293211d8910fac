/*
 * Gives an emitter-context entity typed accessors for each component it may hold, each resolved
 * through a fixed EmitterComponentsLookup index. Valued components share one pattern: a getter
 * casts the stored component, has* tests the slot, and Add or Replace take an instance from
 * CreateComponent, fill every field, then pass it to AddComponent or ReplaceComponent. Empty
 * marker components appear as bool properties that attach a pooled or shared static instance.
 * Listener components hold lists that the single-listener helpers edit in place and then replace,
 * so a replaced event still fires.
 */
using System.Collections.Generic;
using Entitas.Unity;
using Entitas.VisualDebugging.Unity;
using Entitas;
using DG.Tweening;

/// <summary>
/// Has no instance fields of its own, since every value lives in the base Entity's component slots.
/// Being sealed means DestroyableEntityComparer's exact-type lookup places it at rank 2.
/// </summary>
public sealed class EmitterEntity : Entity, IDestroyableEntity, IParentableEntity, IViewableEntity, IAssetEntity, IAssetLoadedEntity, IDestroyedEntity, IEmitterEntity, IHandlerEntity, IParentEntity, IPoolViewEntity, IPositionEntity, IViewEntity {

    /// <summary>
    /// Throws through Entity.GetComponent when the slot is empty, so test hasAbilityRootEmitter
    /// first. The cast matches the type CreateComponent was given for this index.
    /// </summary>
    public AbilityRootEmitterComponent abilityRootEmitter { get { return (AbilityRootEmitterComponent)GetComponent(EmitterComponentsLookup.AbilityRootEmitter); } }
    public bool hasAbilityRootEmitter { get { return HasComponent(EmitterComponentsLookup.AbilityRootEmitter); } }

    /// <summary>
    /// Fails if the slot is already filled or the entity is no longer enabled, as Entitas
    /// AddComponent requires; Replace is the call that accepts a filled slot.
    /// </summary>
    public void AddAbilityRootEmitter(IAbilityRootEmitter newValue) {
        var index = EmitterComponentsLookup.AbilityRootEmitter;
        // CreateComponent pops a pooled instance for this index or builds a new one. A pooled
        // instance keeps its stale fields, so value is assigned before the add.
        var component = (AbilityRootEmitterComponent)CreateComponent(index, typeof(AbilityRootEmitterComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds the component when the slot is empty. Otherwise it swaps the new instance in, pushes
    /// the previous one to the pool and raises a replaced event rather than removed-then-added.
    /// </summary>
    public void ReplaceAbilityRootEmitter(IAbilityRootEmitter newValue) {
        var index = EmitterComponentsLookup.AbilityRootEmitter;
        var component = (AbilityRootEmitterComponent)CreateComponent(index, typeof(AbilityRootEmitterComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Requires the slot to be filled; the removed instance goes to this index's pool for later
    /// CreateComponent calls.
    /// </summary>
    public void RemoveAbilityRootEmitter() {
        RemoveComponent(EmitterComponentsLookup.AbilityRootEmitter);
    }

    public AssetComponent asset { get { return (AssetComponent)GetComponent(EmitterComponentsLookup.Asset); } }
    public bool hasAsset { get { return HasComponent(EmitterComponentsLookup.Asset); } }

    /// <summary>
    /// Giving a second name to an entity that already has one must go through ReplaceAsset, because
    /// this call fails on a filled slot.
    /// </summary>
    public void AddAsset(string newName) {
        var index = EmitterComponentsLookup.Asset;
        var component = (AssetComponent)CreateComponent(index, typeof(AssetComponent));
        component.name = newName;
        AddComponent(index, component);
    }

    public void ReplaceAsset(string newName) {
        var index = EmitterComponentsLookup.Asset;
        var component = (AssetComponent)CreateComponent(index, typeof(AssetComponent));
        component.name = newName;
        ReplaceComponent(index, component);
    }

    public void RemoveAsset() {
        RemoveComponent(EmitterComponentsLookup.Asset);
    }

    /// <summary>
    /// Boolean front for an empty component: true attaches it, false detaches it, and reading only
    /// checks the slot.
    /// </summary>
    public bool isAssetLoaded {
        get { return HasComponent(EmitterComponentsLookup.AssetLoaded); }
        set {
            // Comparing with the current state first makes repeated sets no-ops. Setting true
            // twice never reaches AddComponent on a filled slot, and setting false on a clear flag
            // never reaches RemoveComponent.
            if (value != isAssetLoaded) {
                var index = EmitterComponentsLookup.AssetLoaded;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // A pooled instance is used first and the shared static instance is the
                    // fallback; sharing works because the component carries no fields.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : assetLoadedComponent;

                    AddComponent(index, component);
                } else {
                    // RemoveComponent pushes the instance into this index's pool, which is how the
                    // shared static object can come back through Pop on another emitter entity.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Created once when the type initialises and handed to every emitter entity whose pool is
    /// empty when the flag is set.
    /// </summary>
    static readonly AssetLoadedComponent assetLoadedComponent = new AssetLoadedComponent();

    /// <summary>
    /// Setting true only attaches the marker; nothing in this property destroys the entity,
    /// releases its view or clears its other components.
    /// </summary>
    public bool isDestroyed {
        get { return HasComponent(EmitterComponentsLookup.Destroyed); }
        set {
            if (value != isDestroyed) {
                var index = EmitterComponentsLookup.Destroyed;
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

    static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();

    /// <summary>
    /// Holds one EmitterType; changing the type later needs ReplaceEmitter, because AddEmitter
    /// refuses a filled slot.
    /// </summary>
    public EmitterComponent emitter { get { return (EmitterComponent)GetComponent(EmitterComponentsLookup.Emitter); } }
    public bool hasEmitter { get { return HasComponent(EmitterComponentsLookup.Emitter); } }

    public void AddEmitter(EmitterType newType) {
        var index = EmitterComponentsLookup.Emitter;
        var component = (EmitterComponent)CreateComponent(index, typeof(EmitterComponent));
        component.type = newType;
        AddComponent(index, component);
    }

    public void ReplaceEmitter(EmitterType newType) {
        var index = EmitterComponentsLookup.Emitter;
        var component = (EmitterComponent)CreateComponent(index, typeof(EmitterComponent));
        component.type = newType;
        ReplaceComponent(index, component);
    }

    public void RemoveEmitter() {
        RemoveComponent(EmitterComponentsLookup.Emitter);
    }

    /// <summary>
    /// The getter returns the live list held by the component, so editing that list directly
    /// changes the listeners without any replaced event.
    /// </summary>
    public EmitterHandlerRemovedListenerComponent emitterHandlerRemovedListener { get { return (EmitterHandlerRemovedListenerComponent)GetComponent(EmitterComponentsLookup.EmitterHandlerRemovedListener); } }
    public bool hasEmitterHandlerRemovedListener { get { return HasComponent(EmitterComponentsLookup.EmitterHandlerRemovedListener); } }

    /// <summary>
    /// Stores the caller's list by reference; the per-listener helpers below later edit this same
    /// list object.
    /// </summary>
    public void AddEmitterHandlerRemovedListener(List<IEmitterHandlerRemovedListener> newValue) {
        var index = EmitterComponentsLookup.EmitterHandlerRemovedListener;
        var component = (EmitterHandlerRemovedListenerComponent)CreateComponent(index, typeof(EmitterHandlerRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceEmitterHandlerRemovedListener(List<IEmitterHandlerRemovedListener> newValue) {
        var index = EmitterComponentsLookup.EmitterHandlerRemovedListener;
        var component = (EmitterHandlerRemovedListenerComponent)CreateComponent(index, typeof(EmitterHandlerRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveEmitterHandlerRemovedListener() {
        RemoveComponent(EmitterComponentsLookup.EmitterHandlerRemovedListener);
    }

    /// <summary>
    /// Appends one listener and creates the list on first use. Replace is used instead of Add
    /// because it also adds the component when the slot is empty.
    /// </summary>
    public void AddEmitterHandlerRemovedListener(IEmitterHandlerRemovedListener value) {
        var listeners = hasEmitterHandlerRemovedListener
            ? emitterHandlerRemovedListener.value
            : new List<IEmitterHandlerRemovedListener>();

        // There is no duplicate check: adding the same listener twice stores two entries, and one
        // removal drops only the first.
        listeners.Add(value);
        // Replace runs even though the list object may be unchanged, so a replaced event is still
        // raised for this index.
        ReplaceEmitterHandlerRemovedListener(listeners);
    }

    /// <summary>
    /// Needs the component present, because the getter throws otherwise. Example: with two
    /// listeners, removing one leaves one and replaces; removing that last one with the default
    /// flag removes the component.
    /// </summary>
    public void RemoveEmitterHandlerRemovedListener(IEmitterHandlerRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = emitterHandlerRemovedListener.value;
        // List.Remove returns false for an unknown listener; that result is ignored and the
        // component is still replaced.
        listeners.Remove(value);
        // When removeComponentWhenEmpty is false, an empty list stays attached and
        // hasEmitterHandlerRemovedListener keeps returning true.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveEmitterHandlerRemovedListener();
        } else {
            ReplaceEmitterHandlerRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Parent listeners sit at their own index and follow the same list rules: no duplicate
    /// filtering, a replace on every edit and optional removal when empty.
    /// </summary>
    public EmitterParentListenerComponent emitterParentListener { get { return (EmitterParentListenerComponent)GetComponent(EmitterComponentsLookup.EmitterParentListener); } }
    public bool hasEmitterParentListener { get { return HasComponent(EmitterComponentsLookup.EmitterParentListener); } }

    public void AddEmitterParentListener(List<IEmitterParentListener> newValue) {
        var index = EmitterComponentsLookup.EmitterParentListener;
        var component = (EmitterParentListenerComponent)CreateComponent(index, typeof(EmitterParentListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceEmitterParentListener(List<IEmitterParentListener> newValue) {
        var index = EmitterComponentsLookup.EmitterParentListener;
        var component = (EmitterParentListenerComponent)CreateComponent(index, typeof(EmitterParentListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveEmitterParentListener() {
        RemoveComponent(EmitterComponentsLookup.EmitterParentListener);
    }

    /// <summary>
    /// Example: on an entity without this component, the first call builds a one-element list and
    /// adds it; a second call appends, giving two entries, and replaces.
    /// </summary>
    public void AddEmitterParentListener(IEmitterParentListener value) {
        var listeners = hasEmitterParentListener
            ? emitterParentListener.value
            : new List<IEmitterParentListener>();

        listeners.Add(value);
        ReplaceEmitterParentListener(listeners);
    }

    public void RemoveEmitterParentListener(IEmitterParentListener value, bool removeComponentWhenEmpty = true) {
        var listeners = emitterParentListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveEmitterParentListener();
        } else {
            ReplaceEmitterParentListener(listeners);
        }
    }

    public EmitterPositionListenerComponent emitterPositionListener { get { return (EmitterPositionListenerComponent)GetComponent(EmitterComponentsLookup.EmitterPositionListener); } }
    public bool hasEmitterPositionListener { get { return HasComponent(EmitterComponentsLookup.EmitterPositionListener); } }

    public void AddEmitterPositionListener(List<IEmitterPositionListener> newValue) {
        var index = EmitterComponentsLookup.EmitterPositionListener;
        var component = (EmitterPositionListenerComponent)CreateComponent(index, typeof(EmitterPositionListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceEmitterPositionListener(List<IEmitterPositionListener> newValue) {
        var index = EmitterComponentsLookup.EmitterPositionListener;
        var component = (EmitterPositionListenerComponent)CreateComponent(index, typeof(EmitterPositionListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveEmitterPositionListener() {
        RemoveComponent(EmitterComponentsLookup.EmitterPositionListener);
    }

    public void AddEmitterPositionListener(IEmitterPositionListener value) {
        var listeners = hasEmitterPositionListener
            ? emitterPositionListener.value
            : new List<IEmitterPositionListener>();

        listeners.Add(value);
        ReplaceEmitterPositionListener(listeners);
    }

    /// <summary>
    /// Passing false keeps an empty list attached, so a later AddEmitterPositionListener reuses
    /// that list instead of allocating a new one.
    /// </summary>
    public void RemoveEmitterPositionListener(IEmitterPositionListener value, bool removeComponentWhenEmpty = true) {
        var listeners = emitterPositionListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveEmitterPositionListener();
        } else {
            ReplaceEmitterPositionListener(listeners);
        }
    }

    /// <summary>
    /// Holds a single float duration; these accessors give it no meaning or unit.
    /// </summary>
    public EmitterShakeComponent emitterShake { get { return (EmitterShakeComponent)GetComponent(EmitterComponentsLookup.EmitterShake); } }
    public bool hasEmitterShake { get { return HasComponent(EmitterComponentsLookup.EmitterShake); } }

    /// <summary>
    /// Any float is stored as given, including zero or negative values, because no range check is
    /// made here.
    /// </summary>
    public void AddEmitterShake(float newDuration) {
        var index = EmitterComponentsLookup.EmitterShake;
        var component = (EmitterShakeComponent)CreateComponent(index, typeof(EmitterShakeComponent));
        component.duration = newDuration;
        AddComponent(index, component);
    }

    public void ReplaceEmitterShake(float newDuration) {
        var index = EmitterComponentsLookup.EmitterShake;
        var component = (EmitterShakeComponent)CreateComponent(index, typeof(EmitterShakeComponent));
        component.duration = newDuration;
        ReplaceComponent(index, component);
    }

    public void RemoveEmitterShake() {
        RemoveComponent(EmitterComponentsLookup.EmitterShake);
    }

    /// <summary>
    /// Shake listeners use the same list pattern, with a Replace after every edit so each change
    /// raises a replaced event for this index.
    /// </summary>
    public EmitterShakeListenerComponent emitterShakeListener { get { return (EmitterShakeListenerComponent)GetComponent(EmitterComponentsLookup.EmitterShakeListener); } }
    public bool hasEmitterShakeListener { get { return HasComponent(EmitterComponentsLookup.EmitterShakeListener); } }

    public void AddEmitterShakeListener(List<IEmitterShakeListener> newValue) {
        var index = EmitterComponentsLookup.EmitterShakeListener;
        var component = (EmitterShakeListenerComponent)CreateComponent(index, typeof(EmitterShakeListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceEmitterShakeListener(List<IEmitterShakeListener> newValue) {
        var index = EmitterComponentsLookup.EmitterShakeListener;
        var component = (EmitterShakeListenerComponent)CreateComponent(index, typeof(EmitterShakeListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveEmitterShakeListener() {
        RemoveComponent(EmitterComponentsLookup.EmitterShakeListener);
    }

    public void AddEmitterShakeListener(IEmitterShakeListener value) {
        var listeners = hasEmitterShakeListener
            ? emitterShakeListener.value
            : new List<IEmitterShakeListener>();

        listeners.Add(value);
        ReplaceEmitterShakeListener(listeners);
    }

    /// <summary>
    /// Example: removing a listener that is not in the list leaves the count unchanged; if the
    /// count was already zero and the flag is true, the component is removed.
    /// </summary>
    public void RemoveEmitterShakeListener(IEmitterShakeListener value, bool removeComponentWhenEmpty = true) {
        var listeners = emitterShakeListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveEmitterShakeListener();
        } else {
            ReplaceEmitterShakeListener(listeners);
        }
    }

    /// <summary>
    /// Stores a reference to a CarEntity, not a copy; nothing here updates it when that car
    /// changes, so the reference lasts until Replace or Remove.
    /// </summary>
    public HandlerComponent handler { get { return (HandlerComponent)GetComponent(EmitterComponentsLookup.Handler); } }
    public bool hasHandler { get { return HasComponent(EmitterComponentsLookup.Handler); } }

    /// <summary>
    /// Null is accepted too; hasHandler then reads true while handler.value is null.
    /// </summary>
    public void AddHandler(CarEntity newValue) {
        var index = EmitterComponentsLookup.Handler;
        var component = (HandlerComponent)CreateComponent(index, typeof(HandlerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceHandler(CarEntity newValue) {
        var index = EmitterComponentsLookup.Handler;
        var component = (HandlerComponent)CreateComponent(index, typeof(HandlerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHandler() {
        RemoveComponent(EmitterComponentsLookup.Handler);
    }

    /// <summary>
    /// Pairs a Unity Transform with a worldPositionStays flag. Add and Replace write both fields
    /// because a pooled instance would otherwise keep the previous flag.
    /// </summary>
    public ParentComponent parent { get { return (ParentComponent)GetComponent(EmitterComponentsLookup.Parent); } }
    public bool hasParent { get { return HasComponent(EmitterComponentsLookup.Parent); } }

    public void AddParent(UnityEngine.Transform newValue, bool newWorldPositionStays) {
        var index = EmitterComponentsLookup.Parent;
        var component = (ParentComponent)CreateComponent(index, typeof(ParentComponent));
        component.value = newValue;
        component.worldPositionStays = newWorldPositionStays;
        AddComponent(index, component);
    }

    public void ReplaceParent(UnityEngine.Transform newValue, bool newWorldPositionStays) {
        var index = EmitterComponentsLookup.Parent;
        var component = (ParentComponent)CreateComponent(index, typeof(ParentComponent));
        component.value = newValue;
        component.worldPositionStays = newWorldPositionStays;
        ReplaceComponent(index, component);
    }

    public void RemoveParent() {
        RemoveComponent(EmitterComponentsLookup.Parent);
    }

    /// <summary>
    /// Marker toggled the same way as isAssetLoaded; setting it to its current value does nothing
    /// and allocates nothing.
    /// </summary>
    public bool isPoolView {
        get { return HasComponent(EmitterComponentsLookup.PoolView); }
        set {
            if (value != isPoolView) {
                var index = EmitterComponentsLookup.PoolView;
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

    static readonly PoolViewComponent poolViewComponent = new PoolViewComponent();

    /// <summary>
    /// Vector3 is a struct, so the component holds its own copy; later changes to the caller's
    /// vector have no effect until ReplacePosition is called.
    /// </summary>
    public PositionComponent position { get { return (PositionComponent)GetComponent(EmitterComponentsLookup.Position); } }
    public bool hasPosition { get { return HasComponent(EmitterComponentsLookup.Position); } }

    public void AddPosition(UnityEngine.Vector3 newValue) {
        var index = EmitterComponentsLookup.Position;
        var component = (PositionComponent)CreateComponent(index, typeof(PositionComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each call raises a replaced event even for an unchanged vector, because the old and new
    /// values are never compared.
    /// </summary>
    public void ReplacePosition(UnityEngine.Vector3 newValue) {
        var index = EmitterComponentsLookup.Position;
        var component = (PositionComponent)CreateComponent(index, typeof(PositionComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePosition() {
        RemoveComponent(EmitterComponentsLookup.Position);
    }

    public ViewComponent view { get { return (ViewComponent)GetComponent(EmitterComponentsLookup.View); } }
    public bool hasView { get { return HasComponent(EmitterComponentsLookup.View); } }

    /// <summary>
    /// Fails on a filled slot; swapping one view for another goes through ReplaceView.
    /// </summary>
    public void AddView(IView newValue) {
        var index = EmitterComponentsLookup.View;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceView(IView newValue) {
        var index = EmitterComponentsLookup.View;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Requires hasView to be true, because Entitas RemoveComponent fails on an empty slot.
    /// </summary>
    public void RemoveView() {
        RemoveComponent(EmitterComponentsLookup.View);
    }
}
