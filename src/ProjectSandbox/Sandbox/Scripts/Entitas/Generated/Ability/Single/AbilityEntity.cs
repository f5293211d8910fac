public sealed partial class AbilityEntity : Entitas.Entity, ITimeScaleTarget, IDestroyableEntity, IParentableEntity, IPositionableEntity, IViewableEntity, IAbilityHandlerEntity, IAbilityTargetEntity, IAssetEntity, IAssetLoadedEntity, ICardEntity, IDestroyedEntity, IDestroyOnTimeRemainingRemoveEntity, IEmitterEntity, IGhostEntity, IHandlerEntity, IHitEntity, ILevelEntity, IParentEntity, IPointTargetEntity, IPoolViewEntity, IPositionEntity, IRelativePositionEntity, ITargetEntity, ITimeRemainingEntity, ITimeScaleEntity, ITriggerEntity, IViewEntity {

    /// <summary>
    /// Reads the listener component stored at this entity's AnyTurboSlamElementListener lookup
    /// index and casts it to its concrete type. Entitas GetComponent throws when that index is
    /// empty, so check hasAnyTurboSlamElementListener first if the component may be missing.
    /// </summary>
    public AnyTurboSlamElementListenerComponent anyTurboSlamElementListener { get { return (AnyTurboSlamElementListenerComponent)GetComponent(AbilityComponentsLookup.AnyTurboSlamElementListener); } }
    public bool hasAnyTurboSlamElementListener { get { return HasComponent(AbilityComponentsLookup.AnyTurboSlamElementListener); } }

    /// <summary>
    /// CreateComponent hands back a pooled instance for this index when one is free, or builds a
    /// new one, so every field must be set again here. The list is assigned before AddComponent so
    /// that anything reacting to the add sees a filled component. AddComponent throws if the entity
    /// already has this component; call the Replace variant when you are not sure.
    /// </summary>
    public void AddAnyTurboSlamElementListener(System.Collections.Generic.List<IAnyTurboSlamElementListener> newValue) {
        var index = AbilityComponentsLookup.AnyTurboSlamElementListener;
        var component = (AnyTurboSlamElementListenerComponent)CreateComponent(index, typeof(AnyTurboSlamElementListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// ReplaceComponent adds the component when the index is empty and otherwise swaps it in and
    /// raises the replaced event. This is why the single-listener helpers below go through Replace
    /// and not Add: one call covers both the first listener and every later one.
    /// </summary>
    public void ReplaceAnyTurboSlamElementListener(System.Collections.Generic.List<IAnyTurboSlamElementListener> newValue) {
        var index = AbilityComponentsLookup.AnyTurboSlamElementListener;
        var component = (AnyTurboSlamElementListenerComponent)CreateComponent(index, typeof(AnyTurboSlamElementListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Entitas RemoveComponent throws when the component is absent, so guard with
    /// hasAnyTurboSlamElementListener unless the caller already knows it is present.
    /// </summary>
    public void RemoveAnyTurboSlamElementListener() {
        RemoveComponent(AbilityComponentsLookup.AnyTurboSlamElementListener);
    }

    /// <summary>
    /// Reuses the current list when the component exists, or starts a new empty one. Duplicates are
    /// not checked, so adding the same listener twice leaves two entries in the list. Replace then
    /// stores the list either way. The first listener therefore creates the component, and later
    /// ones raise a replaced event so groups watching this index see the change.
    /// </summary>
    public void AddAnyTurboSlamElementListener(IAnyTurboSlamElementListener value) {
        var listeners = hasAnyTurboSlamElementListener
            ? anyTurboSlamElementListener.value
            : new System.Collections.Generic.List<IAnyTurboSlamElementListener>();
        // The list is changed in place before the Replace call, so the stored component already
        // holds the new entry by the time the replace runs.
        listeners.Add(value);
        ReplaceAnyTurboSlamElementListener(listeners);
    }

    /// <summary>
    /// Precondition: the component must be present, because the getter below throws otherwise.
    /// List.Remove drops only the first matching entry, and it does nothing if the listener is not
    /// in the list; the entity is still replaced in that case. Example: with [a, b], removing a
    /// replaces with [b]; then removing b leaves a count of 0 and removes the whole component. With
    /// removeComponentWhenEmpty false, the empty list is kept through Replace and the component
    /// stays on the entity.
    /// </summary>
    public void RemoveAnyTurboSlamElementListener(IAnyTurboSlamElementListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyTurboSlamElementListener.value;
        listeners.Remove(value);
        // Both conditions are needed: an empty list alone does not remove the component when the
        // caller passed false.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyTurboSlamElementListener();
        } else {
            ReplaceAnyTurboSlamElementListener(listeners);
        }
    }

    /// <summary>
    /// Works the same way as the AnyTurboSlamElementListener block above, but for the
    /// IAnyTurboSlamElementRemovedListener list kept at its own lookup index. The two lists are
    /// separate, so a listener in one is not in the other.
    /// </summary>
    public AnyTurboSlamElementRemovedListenerComponent anyTurboSlamElementRemovedListener { get { return (AnyTurboSlamElementRemovedListenerComponent)GetComponent(AbilityComponentsLookup.AnyTurboSlamElementRemovedListener); } }
    public bool hasAnyTurboSlamElementRemovedListener { get { return HasComponent(AbilityComponentsLookup.AnyTurboSlamElementRemovedListener); } }

    /// <summary>
    /// Throws via AddComponent if the removed-listener component is already present; use
    /// ReplaceAnyTurboSlamElementRemovedListener when unsure.
    /// </summary>
    public void AddAnyTurboSlamElementRemovedListener(System.Collections.Generic.List<IAnyTurboSlamElementRemovedListener> newValue) {
        var index = AbilityComponentsLookup.AnyTurboSlamElementRemovedListener;
        var component = (AnyTurboSlamElementRemovedListenerComponent)CreateComponent(index, typeof(AnyTurboSlamElementRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnyTurboSlamElementRemovedListener(System.Collections.Generic.List<IAnyTurboSlamElementRemovedListener> newValue) {
        var index = AbilityComponentsLookup.AnyTurboSlamElementRemovedListener;
        var component = (AnyTurboSlamElementRemovedListenerComponent)CreateComponent(index, typeof(AnyTurboSlamElementRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnyTurboSlamElementRemovedListener() {
        RemoveComponent(AbilityComponentsLookup.AnyTurboSlamElementRemovedListener);
    }

    /// <summary>
    /// Creates the component on the first call and appends on later calls. The same listener can be
    /// added more than once.
    /// </summary>
    public void AddAnyTurboSlamElementRemovedListener(IAnyTurboSlamElementRemovedListener value) {
        var listeners = hasAnyTurboSlamElementRemovedListener
            ? anyTurboSlamElementRemovedListener.value
            : new System.Collections.Generic.List<IAnyTurboSlamElementRemovedListener>();
        listeners.Add(value);
        ReplaceAnyTurboSlamElementRemovedListener(listeners);
    }

    /// <summary>
    /// Requires the component to be present. An empty list removes the component unless
    /// removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveAnyTurboSlamElementRemovedListener(IAnyTurboSlamElementRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = anyTurboSlamElementRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnyTurboSlamElementRemovedListener();
        } else {
            ReplaceAnyTurboSlamElementRemovedListener(listeners);
        }
    }

    /// <summary>
    /// A flag component: presence at the AreaDamage index is the whole value, and the getter is
    /// just HasComponent. The setter compares against the current state first, so setting true
    /// twice does nothing the second time instead of letting AddComponent throw. Example: false to
    /// true adds the component, true to true is a no-op, and true to false removes it.
    /// </summary>
    public bool isAreaDamage {
        get { return HasComponent(AbilityComponentsLookup.AreaDamage); }
        set {
            if (value != isAreaDamage) {
                var index = AbilityComponentsLookup.AreaDamage;
                if (value) {
                    // When adding, a pooled instance for this index is preferred. Otherwise the
                    // areaDamageComponent field is used, so no new object is allocated for a flag.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : areaDamageComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Flag setter with the same compare-then-add-or-remove logic as isAreaDamage. The fallback
    /// instance is the arrivedOnTrajectoryPointComponent field.
    /// </summary>
    public bool isArrivedOnTrajectoryPoint {
        get { return HasComponent(AbilityComponentsLookup.ArrivedOnTrajectoryPoint); }
        set {
            if (value != isArrivedOnTrajectoryPoint) {
                var index = AbilityComponentsLookup.ArrivedOnTrajectoryPoint;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : arrivedOnTrajectoryPointComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Holds only the name string. Null or empty names are stored as given, because no check is
    /// made here.
    /// </summary>
    public AssetComponent asset { get { return (AssetComponent)GetComponent(AbilityComponentsLookup.Asset); } }
    public bool hasAsset { get { return HasComponent(AbilityComponentsLookup.Asset); } }

    /// <summary>
    /// Throws via AddComponent if an Asset component already exists; ReplaceAsset adds or swaps in
    /// one call.
    /// </summary>
    public void AddAsset(string newName) {
        var index = AbilityComponentsLookup.Asset;
        var component = (AssetComponent)CreateComponent(index, typeof(AssetComponent));
        component.name = newName;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a fresh component from the pool rather than editing the old one, so the replaced
    /// event carries a distinct instance with the new name.
    /// </summary>
    public void ReplaceAsset(string newName) {
        var index = AbilityComponentsLookup.Asset;
        var component = (AssetComponent)CreateComponent(index, typeof(AssetComponent));
        component.name = newName;
        ReplaceComponent(index, component);
    }

    public void RemoveAsset() {
        RemoveComponent(AbilityComponentsLookup.Asset);
    }

    /// <summary>
    /// Flag for the AssetLoaded index. Toggling it to its current value is ignored, so the flag can
    /// be set from more than one place without throwing.
    /// </summary>
    public bool isAssetLoaded {
        get { return HasComponent(AbilityComponentsLookup.AssetLoaded); }
        set {
            if (value != isAssetLoaded) {
                var index = AbilityComponentsLookup.AssetLoaded;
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
    /// Flag setter. Popping from the component pool comes first, and atomicRocketElementComponent
    /// is used only when that pool is empty.
    /// </summary>
    public bool isAtomicRocketElement {
        get { return HasComponent(AbilityComponentsLookup.AtomicRocketElement); }
        set {
            if (value != isAtomicRocketElement) {
                var index = AbilityComponentsLookup.AtomicRocketElement;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : atomicRocketElementComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Flag setter for BeaconEffect. The early equality check is what keeps a redundant true from
    /// reaching AddComponent.
    /// </summary>
    public bool isBeaconEffect {
        get { return HasComponent(AbilityComponentsLookup.BeaconEffect); }
        set {
            if (value != isBeaconEffect) {
                var index = AbilityComponentsLookup.BeaconEffect;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : beaconEffectComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Flag setter for BeaconElement, kept at its own index, so it is set and cleared independently
    /// of isBeaconEffect.
    /// </summary>
    public bool isBeaconElement {
        get { return HasComponent(AbilityComponentsLookup.BeaconElement); }
        set {
            if (value != isBeaconElement) {
                var index = AbilityComponentsLookup.BeaconElement;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : beaconElementComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Flag setter for BoomJumpTrail. It uses the same pool-or-field fallback as the other flags.
    /// </summary>
    public bool isBoomJumpTrail {
        get { return HasComponent(AbilityComponentsLookup.BoomJumpTrail); }
        set {
            if (value != isBoomJumpTrail) {
                var index = AbilityComponentsLookup.BoomJumpTrail;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : boomJumpTrailComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Holds a single float direction. It is stored exactly as passed, with no wrapping or
    /// clamping, so 370 stays 370 and a negative value stays negative.
    /// </summary>
    public BulletDirectionComponent bulletDirection { get { return (BulletDirectionComponent)GetComponent(AbilityComponentsLookup.BulletDirection); } }
    public bool hasBulletDirection { get { return HasComponent(AbilityComponentsLookup.BulletDirection); } }

    /// <summary>
    /// Throws via AddComponent if the entity already has a BulletDirection; use
    /// ReplaceBulletDirection to change it.
    /// </summary>
    public void AddBulletDirection(float newDirection) {
        var index = AbilityComponentsLookup.BulletDirection;
        var component = (BulletDirectionComponent)CreateComponent(index, typeof(BulletDirectionComponent));
        component.direction = newDirection;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace adds the component when missing. This lets one call set the direction whether or not
    /// a value already exists, and it raises the replaced event that listeners on this index react
    /// to.
    /// </summary>
    public void ReplaceBulletDirection(float newDirection) {
        var index = AbilityComponentsLookup.BulletDirection;
        var component = (BulletDirectionComponent)CreateComponent(index, typeof(BulletDirectionComponent));
        component.direction = newDirection;
        ReplaceComponent(index, component);
    }

    public void RemoveBulletDirection() {
        RemoveComponent(AbilityComponentsLookup.BulletDirection);
    }

    /// <summary>
    /// Listener list for the BulletDirection index. It follows the same add/replace/remove rules as
    /// the AnyTurboSlamElementListener block.
    /// </summary>
    public BulletDirectionListenerComponent bulletDirectionListener { get { return (BulletDirectionListenerComponent)GetComponent(AbilityComponentsLookup.BulletDirectionListener); } }
    public bool hasBulletDirectionListener { get { return HasComponent(AbilityComponentsLookup.BulletDirectionListener); } }

    public void AddBulletDirectionListener(System.Collections.Generic.List<IBulletDirectionListener> newValue) {
        var index = AbilityComponentsLookup.BulletDirectionListener;
        var component = (BulletDirectionListenerComponent)CreateComponent(index, typeof(BulletDirectionListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceBulletDirectionListener(System.Collections.Generic.List<IBulletDirectionListener> newValue) {
        var index = AbilityComponentsLookup.BulletDirectionListener;
        var component = (BulletDirectionListenerComponent)CreateComponent(index, typeof(BulletDirectionListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBulletDirectionListener() {
        RemoveComponent(AbilityComponentsLookup.BulletDirectionListener);
    }

    /// <summary>
    /// Creates the listener component on the first call and appends on later ones. Duplicate
    /// entries are allowed.
    /// </summary>
    public void AddBulletDirectionListener(IBulletDirectionListener value) {
        var listeners = hasBulletDirectionListener
            ? bulletDirectionListener.value
            : new System.Collections.Generic.List<IBulletDirectionListener>();
        listeners.Add(value);
        ReplaceBulletDirectionListener(listeners);
    }

    /// <summary>
    /// The getter throws if no BulletDirectionListener component exists, so callers must only
    /// remove a listener after at least one was added. Example: the last listener removed with the
    /// default flag also removes the component.
    /// </summary>
    public void RemoveBulletDirectionListener(IBulletDirectionListener value, bool removeComponentWhenEmpty = true) {
        var listeners = bulletDirectionListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveBulletDirectionListener();
        } else {
            ReplaceBulletDirectionListener(listeners);
        }
    }

    /// <summary>
    /// Stores one CardType value. Because it is a single component slot, an entity can hold at most
    /// one card type at a time.
    /// </summary>
    public CardComponent card { get { return (CardComponent)GetComponent(AbilityComponentsLookup.Card); } }
    public bool hasCard { get { return HasComponent(AbilityComponentsLookup.Card); } }

    /// <summary>
    /// Throws via AddComponent if a Card already exists; ReplaceCard changes the type in place of
    /// the old component.
    /// </summary>
    public void AddCard(CardType newType) {
        var index = AbilityComponentsLookup.Card;
        var component = (CardComponent)CreateComponent(index, typeof(CardComponent));
        component.type = newType;
        AddComponent(index, component);
    }

    public void ReplaceCard(CardType newType) {
        var index = AbilityComponentsLookup.Card;
        var component = (CardComponent)CreateComponent(index, typeof(CardComponent));
        component.type = newType;
        ReplaceComponent(index, component);
    }

    public void RemoveCard() {
        RemoveComponent(AbilityComponentsLookup.Card);
    }

    /// <summary>
    /// Flag setter for CollisionDisabled. Setting false when it is already absent is a no-op, so
    /// RemoveComponent is never called on an empty index.
    /// </summary>
    public bool isCollisionDisabled {
        get { return HasComponent(AbilityComponentsLookup.CollisionDisabled); }
        set {
            if (value != isCollisionDisabled) {
                var index = AbilityComponentsLookup.CollisionDisabled;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : collisionDisabledComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Flag setter for Destroyed. It only adds or removes the marker component; nothing in this
    /// setter tears down the entity itself.
    /// </summary>
    public bool isDestroyed {
        get { return HasComponent(AbilityComponentsLookup.Destroyed); }
        set {
            if (value != isDestroyed) {
                var index = AbilityComponentsLookup.Destroyed;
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
    /// Flag setter for DestroyOnTimeRemainingRemove. The fallback instance is
    /// destroyOnTimeRemainingRemoveComponent when the pool is empty.
    /// </summary>
    public bool isDestroyOnTimeRemainingRemove {
        get { return HasComponent(AbilityComponentsLookup.DestroyOnTimeRemainingRemove); }
        set {
            if (value != isDestroyOnTimeRemainingRemove) {
                var index = AbilityComponentsLookup.DestroyOnTimeRemainingRemove;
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
    /// Holds a reference to another AbilityEntity as shotEffect. Only the reference is stored: the
    /// other entity is neither copied nor checked, and its lifetime is not tied to this component
    /// here.
    /// </summary>
    public DroneBulletComponent droneBullet { get { return (DroneBulletComponent)GetComponent(AbilityComponentsLookup.DroneBullet); } }
    public bool hasDroneBullet { get { return HasComponent(AbilityComponentsLookup.DroneBullet); } }

    /// <summary>
    /// Throws via AddComponent if a DroneBullet is already present. A null entity reference is
    /// stored as given.
    /// </summary>
    public void AddDroneBullet(AbilityEntity newShotEffect) {
        var index = AbilityComponentsLookup.DroneBullet;
        var component = (DroneBulletComponent)CreateComponent(index, typeof(DroneBulletComponent));
        component.shotEffect = newShotEffect;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a new component pointing at the given entity. The old component returns to the pool
    /// as part of ReplaceComponent.
    /// </summary>
    public void ReplaceDroneBullet(AbilityEntity newShotEffect) {
        var index = AbilityComponentsLookup.DroneBullet;
        var component = (DroneBulletComponent)CreateComponent(index, typeof(DroneBulletComponent));
        component.shotEffect = newShotEffect;
        ReplaceComponent(index, component);
    }

    public void RemoveDroneBullet() {
        RemoveComponent(AbilityComponentsLookup.DroneBullet);
    }

    /// <summary>
    /// Flag setter for DroneBulletHit. It uses the same guard and pool-or-field fallback as the
    /// other flags.
    /// </summary>
    public bool isDroneBulletHit {
        get { return HasComponent(AbilityComponentsLookup.DroneBulletHit); }
        set {
            if (value != isDroneBulletHit) {
                var index = AbilityComponentsLookup.DroneBulletHit;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : droneBulletHitComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Holds a single float time. Values, including zero or negative ones, are stored unchanged.
    /// </summary>
    public DroneDurationComponent droneDuration { get { return (DroneDurationComponent)GetComponent(AbilityComponentsLookup.DroneDuration); } }
    public bool hasDroneDuration { get { return HasComponent(AbilityComponentsLookup.DroneDuration); } }

    /// <summary>
    /// Throws via AddComponent if a DroneDuration is already present.
    /// </summary>
    public void AddDroneDuration(float newTime) {
        var index = AbilityComponentsLookup.DroneDuration;
        var component = (DroneDurationComponent)CreateComponent(index, typeof(DroneDurationComponent));
        component.time = newTime;
        AddComponent(index, component);
    }

    public void ReplaceDroneDuration(float newTime) {
        var index = AbilityComponentsLookup.DroneDuration;
        var component = (DroneDurationComponent)CreateComponent(index, typeof(DroneDurationComponent));
        component.time = newTime;
        ReplaceComponent(index, component);
    }

    public void RemoveDroneDuration() {
        RemoveComponent(AbilityComponentsLookup.DroneDuration);
    }

    /// <summary>
    /// Holds a DroneAbilityInfo under info. It is assigned as given, so whether it is copied or
    /// shared depends on that type.
    /// </summary>
    public DroneElementComponent droneElement { get { return (DroneElementComponent)GetComponent(AbilityComponentsLookup.DroneElement); } }
    public bool hasDroneElement { get { return HasComponent(AbilityComponentsLookup.DroneElement); } }

    public void AddDroneElement(DroneAbilityInfo newInfo) {
        var index = AbilityComponentsLookup.DroneElement;
        var component = (DroneElementComponent)CreateComponent(index, typeof(DroneElementComponent));
        component.info = newInfo;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces or adds the info in one call, which raises the replaced event when a previous value
    /// existed.
    /// </summary>
    public void ReplaceDroneElement(DroneAbilityInfo newInfo) {
        var index = AbilityComponentsLookup.DroneElement;
        var component = (DroneElementComponent)CreateComponent(index, typeof(DroneElementComponent));
        component.info = newInfo;
        ReplaceComponent(index, component);
    }

    public void RemoveDroneElement() {
        RemoveComponent(AbilityComponentsLookup.DroneElement);
    }

    /// <summary>
    /// DroneHide holds a float time at its own index, separate from DroneDuration and DroneLaunch,
    /// though all three have the same shape.
    /// </summary>
    public DroneHideComponent droneHide { get { return (DroneHideComponent)GetComponent(AbilityComponentsLookup.DroneHide); } }
    public bool hasDroneHide { get { return HasComponent(AbilityComponentsLookup.DroneHide); } }

    /// <summary>
    /// Throws via AddComponent if a DroneHide already exists; use ReplaceDroneHide to update the
    /// time.
    /// </summary>
    public void AddDroneHide(float newTime) {
        var index = AbilityComponentsLookup.DroneHide;
        var component = (DroneHideComponent)CreateComponent(index, typeof(DroneHideComponent));
        component.time = newTime;
        AddComponent(index, component);
    }

    public void ReplaceDroneHide(float newTime) {
        var index = AbilityComponentsLookup.DroneHide;
        var component = (DroneHideComponent)CreateComponent(index, typeof(DroneHideComponent));
        component.time = newTime;
        ReplaceComponent(index, component);
    }

    public void RemoveDroneHide() {
        RemoveComponent(AbilityComponentsLookup.DroneHide);
    }

    /// <summary>
    /// DroneLaunch holds a float time. It is stored unchanged with no range check.
    /// </summary>
    public DroneLaunchComponent droneLaunch { get { return (DroneLaunchComponent)GetComponent(AbilityComponentsLookup.DroneLaunch); } }
    public bool hasDroneLaunch { get { return HasComponent(AbilityComponentsLookup.DroneLaunch); } }

    /// <summary>
    /// Throws via AddComponent if a DroneLaunch already exists.
    /// </summary>
    public void AddDroneLaunch(float newTime) {
        var index = AbilityComponentsLookup.DroneLaunch;
        var component = (DroneLaunchComponent)CreateComponent(index, typeof(DroneLaunchComponent));
        component.time = newTime;
        AddComponent(index, component);
    }

    public void ReplaceDroneLaunch(float newTime) {
        var index = AbilityComponentsLookup.DroneLaunch;
        var component = (DroneLaunchComponent)CreateComponent(index, typeof(DroneLaunchComponent));
        component.time = newTime;
        ReplaceComponent(index, component);
    }

    public void RemoveDroneLaunch() {
        RemoveComponent(AbilityComponentsLookup.DroneLaunch);
    }

    /// <summary>
    /// Holds a float time for ElementBlink. Changing it through ReplaceElementBlink is what reaches
    /// the ElementBlink listener list below, through the replaced event.
    /// </summary>
    public ElementBlinkComponent elementBlink { get { return (ElementBlinkComponent)GetComponent(AbilityComponentsLookup.ElementBlink); } }
    public bool hasElementBlink { get { return HasComponent(AbilityComponentsLookup.ElementBlink); } }

    /// <summary>
    /// Throws via AddComponent if the entity already has an ElementBlink.
    /// </summary>
    public void AddElementBlink(float newTime) {
        var index = AbilityComponentsLookup.ElementBlink;
        var component = (ElementBlinkComponent)CreateComponent(index, typeof(ElementBlinkComponent));
        component.time = newTime;
        AddComponent(index, component);
    }

    public void ReplaceElementBlink(float newTime) {
        var index = AbilityComponentsLookup.ElementBlink;
        var component = (ElementBlinkComponent)CreateComponent(index, typeof(ElementBlinkComponent));
        component.time = newTime;
        ReplaceComponent(index, component);
    }

    public void RemoveElementBlink() {
        RemoveComponent(AbilityComponentsLookup.ElementBlink);
    }

    /// <summary>
    /// Listener list for ElementBlink. It follows the same list rules as the other listener blocks:
    /// created on the first add, with duplicates allowed.
    /// </summary>
    public ElementBlinkListenerComponent elementBlinkListener { get { return (ElementBlinkListenerComponent)GetComponent(AbilityComponentsLookup.ElementBlinkListener); } }
    public bool hasElementBlinkListener { get { return HasComponent(AbilityComponentsLookup.ElementBlinkListener); } }

    public void AddElementBlinkListener(System.Collections.Generic.List<IElementBlinkListener> newValue) {
        var index = AbilityComponentsLookup.ElementBlinkListener;
        var component = (ElementBlinkListenerComponent)CreateComponent(index, typeof(ElementBlinkListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceElementBlinkListener(System.Collections.Generic.List<IElementBlinkListener> newValue) {
        var index = AbilityComponentsLookup.ElementBlinkListener;
        var component = (ElementBlinkListenerComponent)CreateComponent(index, typeof(ElementBlinkListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveElementBlinkListener() {
        RemoveComponent(AbilityComponentsLookup.ElementBlinkListener);
    }

    /// <summary>
    /// The first call creates the component through Replace; later calls append to the same list
    /// and replace again.
    /// </summary>
    public void AddElementBlinkListener(IElementBlinkListener value) {
        var listeners = hasElementBlinkListener
            ? elementBlinkListener.value
            : new System.Collections.Generic.List<IElementBlinkListener>();
        listeners.Add(value);
        ReplaceElementBlinkListener(listeners);
    }

    /// <summary>
    /// Requires the ElementBlinkListener component to exist. An emptied list removes the component
    /// unless removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveElementBlinkListener(IElementBlinkListener value, bool removeComponentWhenEmpty = true) {
        var listeners = elementBlinkListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveElementBlinkListener();
        } else {
            ReplaceElementBlinkListener(listeners);
        }
    }

    /// <summary>
    /// A separate list for IElementBlinkRemovedListener at its own index. Entries here are
    /// unaffected by changes to the ElementBlinkListener list.
    /// </summary>
    public ElementBlinkRemovedListenerComponent elementBlinkRemovedListener { get { return (ElementBlinkRemovedListenerComponent)GetComponent(AbilityComponentsLookup.ElementBlinkRemovedListener); } }
    public bool hasElementBlinkRemovedListener { get { return HasComponent(AbilityComponentsLookup.ElementBlinkRemovedListener); } }

    public void AddElementBlinkRemovedListener(System.Collections.Generic.List<IElementBlinkRemovedListener> newValue) {
        var index = AbilityComponentsLookup.ElementBlinkRemovedListener;
        var component = (ElementBlinkRemovedListenerComponent)CreateComponent(index, typeof(ElementBlinkRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceElementBlinkRemovedListener(System.Collections.Generic.List<IElementBlinkRemovedListener> newValue) {
        var index = AbilityComponentsLookup.ElementBlinkRemovedListener;
        var component = (ElementBlinkRemovedListenerComponent)CreateComponent(index, typeof(ElementBlinkRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveElementBlinkRemovedListener() {
        RemoveComponent(AbilityComponentsLookup.ElementBlinkRemovedListener);
    }

    /// <summary>
    /// Appends without a duplicate check, then replaces so that the component is added on the first
    /// use.
    /// </summary>
    public void AddElementBlinkRemovedListener(IElementBlinkRemovedListener value) {
        var listeners = hasElementBlinkRemovedListener
            ? elementBlinkRemovedListener.value
            : new System.Collections.Generic.List<IElementBlinkRemovedListener>();
        listeners.Add(value);
        ReplaceElementBlinkRemovedListener(listeners);
    }

    /// <summary>
    /// The getter throws if no ElementBlinkRemovedListener component exists. Example: removing one
    /// listener from [x] leaves an empty list, and the component is dropped by default.
    /// </summary>
    public void RemoveElementBlinkRemovedListener(IElementBlinkRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = elementBlinkRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveElementBlinkRemovedListener();
        } else {
            ReplaceElementBlinkRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Stores one EmitterType value. There is a single slot per entity, so setting a new type
    /// replaces the previous one.
    /// </summary>
    public EmitterComponent emitter { get { return (EmitterComponent)GetComponent(AbilityComponentsLookup.Emitter); } }
    public bool hasEmitter { get { return HasComponent(AbilityComponentsLookup.Emitter); } }

    /// <summary>
    /// Throws via AddComponent if an Emitter already exists; ReplaceEmitter changes the type.
    /// </summary>
    public void AddEmitter(EmitterType newType) {
        var index = AbilityComponentsLookup.Emitter;
        var component = (EmitterComponent)CreateComponent(index, typeof(EmitterComponent));
        component.type = newType;
        AddComponent(index, component);
    }

    public void ReplaceEmitter(EmitterType newType) {
        var index = AbilityComponentsLookup.Emitter;
        var component = (EmitterComponent)CreateComponent(index, typeof(EmitterComponent));
        component.type = newType;
        ReplaceComponent(index, component);
    }

    public void RemoveEmitter() {
        RemoveComponent(AbilityComponentsLookup.Emitter);
    }

    /// <summary>
    /// Flag setter for Emp. A redundant assignment is ignored by the equality check.
    /// </summary>
    public bool isEmp {
        get { return HasComponent(AbilityComponentsLookup.Emp); }
        set {
            if (value != isEmp) {
                var index = AbilityComponentsLookup.Emp;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : empComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Flag setter for EnemyAim. The fallback instance is enemyAimComponent when the pool is empty.
    /// </summary>
    public bool isEnemyAim {
        get { return HasComponent(AbilityComponentsLookup.EnemyAim); }
        set {
            if (value != isEnemyAim) {
                var index = AbilityComponentsLookup.EnemyAim;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : enemyAimComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Flag setter for EnergySpeedUp, with the same add-or-remove logic as the other flags.
    /// </summary>
    public bool isEnergySpeedUp {
        get { return HasComponent(AbilityComponentsLookup.EnergySpeedUp); }
        set {
            if (value != isEnergySpeedUp) {
                var index = AbilityComponentsLookup.EnergySpeedUp;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : energySpeedUpComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Holds a FlamethrowerAbilityInfo under info, assigned as passed.
    /// </summary>
    public FlamethrowerComponent flamethrower { get { return (FlamethrowerComponent)GetComponent(AbilityComponentsLookup.Flamethrower); } }
    public bool hasFlamethrower { get { return HasComponent(AbilityComponentsLookup.Flamethrower); } }

    /// <summary>
    /// Throws via AddComponent if a Flamethrower already exists.
    /// </summary>
    public void AddFlamethrower(FlamethrowerAbilityInfo newInfo) {
        var index = AbilityComponentsLookup.Flamethrower;
        var component = (FlamethrowerComponent)CreateComponent(index, typeof(FlamethrowerComponent));
        component.info = newInfo;
        AddComponent(index, component);
    }

    public void ReplaceFlamethrower(FlamethrowerAbilityInfo newInfo) {
        var index = AbilityComponentsLookup.Flamethrower;
        var component = (FlamethrowerComponent)CreateComponent(index, typeof(FlamethrowerComponent));
        component.info = newInfo;
        ReplaceComponent(index, component);
    }

    public void RemoveFlamethrower() {
        RemoveComponent(AbilityComponentsLookup.Flamethrower);
    }

    /// <summary>
    /// Flag setter for Flash. It prefers a pooled instance over the flashComponent field.
    /// </summary>
    public bool isFlash {
        get { return HasComponent(AbilityComponentsLookup.Flash); }
        set {
            if (value != isFlash) {
                var index = AbilityComponentsLookup.Flash;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : flashComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Flag setter for FrozenRocketEffect, kept independent of the FrozenRocketElement flag below.
    /// </summary>
    public bool isFrozenRocketEffect {
        get { return HasComponent(AbilityComponentsLookup.FrozenRocketEffect); }
        set {
            if (value != isFrozenRocketEffect) {
                var index = AbilityComponentsLookup.FrozenRocketEffect;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : frozenRocketEffectComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Flag setter for FrozenRocketElement. Setting it to its current value does nothing.
    /// </summary>
    public bool isFrozenRocketElement {
        get { return HasComponent(AbilityComponentsLookup.FrozenRocketElement); }
        set {
            if (value != isFrozenRocketElement) {
                var index = AbilityComponentsLookup.FrozenRocketElement;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : frozenRocketElementComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Holds a GhostAbilityInfo under info, assigned as passed.
    /// </summary>
    public GhostComponent ghost { get { return (GhostComponent)GetComponent(AbilityComponentsLookup.Ghost); } }
    public bool hasGhost { get { return HasComponent(AbilityComponentsLookup.Ghost); } }

    /// <summary>
    /// Throws via AddComponent if a Ghost already exists; ReplaceGhost swaps the info.
    /// </summary>
    public void AddGhost(GhostAbilityInfo newInfo) {
        var index = AbilityComponentsLookup.Ghost;
        var component = (GhostComponent)CreateComponent(index, typeof(GhostComponent));
        component.info = newInfo;
        AddComponent(index, component);
    }

    public void ReplaceGhost(GhostAbilityInfo newInfo) {
        var index = AbilityComponentsLookup.Ghost;
        var component = (GhostComponent)CreateComponent(index, typeof(GhostComponent));
        component.info = newInfo;
        ReplaceComponent(index, component);
    }

    public void RemoveGhost() {
        RemoveComponent(AbilityComponentsLookup.Ghost);
    }

    /// <summary>
    /// Holds a UnityEngine.Vector3 targetRelativePosition. Vector3 is a struct, so the component
    /// keeps its own copy, and later changes to the caller's variable do not affect it.
    /// </summary>
    public GrenadeElementComponent grenadeElement { get { return (GrenadeElementComponent)GetComponent(AbilityComponentsLookup.GrenadeElement); } }
    public bool hasGrenadeElement { get { return HasComponent(AbilityComponentsLookup.GrenadeElement); } }

    /// <summary>
    /// Throws via AddComponent if a GrenadeElement already exists.
    /// </summary>
    public void AddGrenadeElement(UnityEngine.Vector3 newTargetRelativePosition) {
        var index = AbilityComponentsLookup.GrenadeElement;
        var component = (GrenadeElementComponent)CreateComponent(index, typeof(GrenadeElementComponent));
        component.targetRelativePosition = newTargetRelativePosition;
        AddComponent(index, component);
    }

    public void ReplaceGrenadeElement(UnityEngine.Vector3 newTargetRelativePosition) {
        var index = AbilityComponentsLookup.GrenadeElement;
        var component = (GrenadeElementComponent)CreateComponent(index, typeof(GrenadeElementComponent));
        component.targetRelativePosition = newTargetRelativePosition;
        ReplaceComponent(index, component);
    }

    public void RemoveGrenadeElement() {
        RemoveComponent(AbilityComponentsLookup.GrenadeElement);
    }

    /// <summary>
    /// Holds an int grenadesRemaining. No range check is made, so zero or negative counts are
    /// stored as given.
    /// </summary>
    public GrenadeVolleyComponent grenadeVolley { get { return (GrenadeVolleyComponent)GetComponent(AbilityComponentsLookup.GrenadeVolley); } }
    public bool hasGrenadeVolley { get { return HasComponent(AbilityComponentsLookup.GrenadeVolley); } }

    /// <summary>
    /// Throws via AddComponent if a GrenadeVolley already exists; use ReplaceGrenadeVolley to
    /// change the count.
    /// </summary>
    public void AddGrenadeVolley(int newGrenadesRemaining) {
        var index = AbilityComponentsLookup.GrenadeVolley;
        var component = (GrenadeVolleyComponent)CreateComponent(index, typeof(GrenadeVolleyComponent));
        component.grenadesRemaining = newGrenadesRemaining;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing rather than editing the field raises the replaced event. Example: going from 3 to
    /// 2 stores a new component holding 2, and the old one returns to the pool.
    /// </summary>
    public void ReplaceGrenadeVolley(int newGrenadesRemaining) {
        var index = AbilityComponentsLookup.GrenadeVolley;
        var component = (GrenadeVolleyComponent)CreateComponent(index, typeof(GrenadeVolleyComponent));
        component.grenadesRemaining = newGrenadesRemaining;
        ReplaceComponent(index, component);
    }

    public void RemoveGrenadeVolley() {
        RemoveComponent(AbilityComponentsLookup.GrenadeVolley);
    }

    /// <summary>
    /// Casts the component at the Handler index. GetComponent throws when it is absent, so check
    /// hasHandler before reading it.
    /// </summary>
    public HandlerComponent handler { get { return (HandlerComponent)GetComponent(AbilityComponentsLookup.Handler); } }
    public bool hasHandler { get { return HasComponent(AbilityComponentsLookup.Handler); } }
}
