/*
 * Gives AbilityEntity typed access to the components stored at fixed indices 142 to 155, on top of
 * the untyped index-based calls of the Entitas Entity base class. Value components get a getter, a
 * has-check and Add/Replace/Remove methods that take an instance from CreateComponent, fill its
 * field and hand it to the base class. Flag components are exposed as bool properties that add or
 * remove a data-free instance. The two listener components keep a List inside the component, and
 * helpers add or remove single listeners and then re-set the component. Every member for one
 * component must use the same index, or it would read or write another component's slot.
 */
using System.Collections.Generic;
using Entitas;

public sealed partial class AbilityEntity : Entity, ITimeScaleTarget, IDestroyableEntity, IParentableEntity, IPositionableEntity, IViewableEntity, IAbilityHandlerEntity, IAbilityTargetEntity, IAssetEntity, IAssetLoadedEntity, ICardEntity, IDestroyedEntity, IDestroyOnTimeRemainingRemoveEntity, IEmitterEntity, IGhostEntity, IHandlerEntity, IHitEntity, ILevelEntity, IParentEntity, IPointTargetEntity, IPoolViewEntity, IPositionEntity, IRelativePositionEntity, ITargetEntity, ITimeRemainingEntity, ITimeScaleEntity, ITriggerEntity, IViewEntity, IEntity, IAERC
{
    /// <summary>
    /// Shared instances used by the isTrigger, isTurboElement and isTurboSlamElement setters when
    /// the component pool for their index is empty. Because the fields are static, one such object
    /// can be attached to many entities at once, so it must not carry per-entity state.
    /// </summary>
    private static readonly AbilityResultComponent abilityResultComponent = new AbilityResultComponent();
    private static readonly AbilityResultDealDamageComponent abilityResultDealDamageComponent = new AbilityResultDealDamageComponent();
    private static readonly AbilityTrajectoryHandlerStartPositionComponent abilityTrajectoryHandlerStartPositionComponent = new AbilityTrajectoryHandlerStartPositionComponent();
    private static readonly AbilityTrajectoryLastCalculatePartComponent abilityTrajectoryLastCalculatePartComponent = new AbilityTrajectoryLastCalculatePartComponent();
    private static readonly AbilityTrajectoryRemoveOnArrivedComponent abilityTrajectoryRemoveOnArrivedComponent = new AbilityTrajectoryRemoveOnArrivedComponent();
    private static readonly AbsorbingShieldElementComponent absorbingShieldElementComponent = new AbsorbingShieldElementComponent();
    private static readonly AbsorbingTurboElementComponent absorbingTurboElementComponent = new AbsorbingTurboElementComponent();
    private static readonly AreaDamageComponent areaDamageComponent = new AreaDamageComponent();
    private static readonly ArrivedOnTrajectoryPointComponent arrivedOnTrajectoryPointComponent = new ArrivedOnTrajectoryPointComponent();
    private static readonly AssetLoadedComponent assetLoadedComponent = new AssetLoadedComponent();
    private static readonly AtomicRocketElementComponent atomicRocketElementComponent = new AtomicRocketElementComponent();
    private static readonly BeaconEffectComponent beaconEffectComponent = new BeaconEffectComponent();
    private static readonly BeaconElementComponent beaconElementComponent = new BeaconElementComponent();
    private static readonly BoomJumpTrailComponent boomJumpTrailComponent = new BoomJumpTrailComponent();
    private static readonly CollisionDisabledComponent collisionDisabledComponent = new CollisionDisabledComponent();
    private static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();
    private static readonly DestroyOnTimeRemainingRemoveComponent destroyOnTimeRemainingRemoveComponent = new DestroyOnTimeRemainingRemoveComponent();
    private static readonly DroneBulletHitComponent droneBulletHitComponent = new DroneBulletHitComponent();
    private static readonly EmpComponent empComponent = new EmpComponent();
    private static readonly EnemyAimComponent enemyAimComponent = new EnemyAimComponent();
    private static readonly EnergySpeedUpComponent energySpeedUpComponent = new EnergySpeedUpComponent();
    private static readonly FlashComponent flashComponent = new FlashComponent();
    private static readonly FrozenRocketEffectComponent frozenRocketEffectComponent = new FrozenRocketEffectComponent();
    private static readonly FrozenRocketElementComponent frozenRocketElementComponent = new FrozenRocketElementComponent();
    private static readonly HarpoonDraggingComponent harpoonDraggingComponent = new HarpoonDraggingComponent();
    private static readonly HarpoonElementComponent harpoonElementComponent = new HarpoonElementComponent();
    private static readonly HarpoonHolderComponent harpoonHolderComponent = new HarpoonHolderComponent();
    private static readonly HarpoonLaunchComponent harpoonLaunchComponent = new HarpoonLaunchComponent();
    private static readonly HealingShieldElementComponent healingShieldElementComponent = new HealingShieldElementComponent();
    private static readonly HitComponent hitComponent = new HitComponent();
    private static readonly PoolViewComponent poolViewComponent = new PoolViewComponent();
    private static readonly PreparationShockComponent preparationShockComponent = new PreparationShockComponent();
    private static readonly RocketElementComponent rocketElementComponent = new RocketElementComponent();
    private static readonly RocketFlameComponent rocketFlameComponent = new RocketFlameComponent();
    private static readonly RocketSwarmElementComponent rocketSwarmElementComponent = new RocketSwarmElementComponent();
    private static readonly ShieldElementComponent shieldElementComponent = new ShieldElementComponent();
    private static readonly ShockHitElementComponent shockHitElementComponent = new ShockHitElementComponent();
    private static readonly SmartRocketElementComponent smartRocketElementComponent = new SmartRocketElementComponent();
    private static readonly TriggerComponent triggerComponent = new TriggerComponent();
    private static readonly TurboElementComponent turboElementComponent = new TurboElementComponent();
    private static readonly TurboSlamElementComponent turboSlamElementComponent = new TurboSlamElementComponent();

    /// <summary>
    /// Uses ReplaceComponent rather than AddComponent, so it works whether or not index 142 is
    /// already set. The component object comes from CreateComponent, which reuses a pooled instance
    /// or builds a new one, and only its value field is written.
    /// </summary>
    public void ReplaceSpeed(float newValue)
    {
        var index = 142;
        var component = (SpeedComponent)CreateComponent(index, typeof(SpeedComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Clears slot 142; this is the same index ReplaceSpeed writes to.
    /// </summary>
    public void RemoveSpeed()
    {
        RemoveComponent(142);
    }

    /// <summary>
    /// Casts whatever sits at index 143, so it must agree with the index used by hasSpikesElement
    /// and the Add/Replace/Remove methods below.
    /// </summary>
    public SpikesElementComponent spikesElement { get { return (SpikesElementComponent)GetComponent(143); } }
    public bool hasSpikesElement { get { return HasComponent(143); } }

    /// <summary>
    /// AddComponent goes through the base Entitas class, which rejects adding to an index that is
    /// already occupied. Use ReplaceSpikesElement when the element may already be present.
    /// </summary>
    public void AddSpikesElement(SpikesAbilityInfo newInfo)
    {
        var index = 143;
        var component = (SpikesElementComponent)CreateComponent(index, typeof(SpikesElementComponent));
        component.info = newInfo;
        AddComponent(index, component);
    }

    /// <summary>
    /// Writes the new info into a fresh or pooled instance instead of editing the current
    /// component. The replace therefore goes through the base class and can be observed as a
    /// change.
    /// </summary>
    public void ReplaceSpikesElement(SpikesAbilityInfo newInfo)
    {
        var index = 143;
        var component = (SpikesElementComponent)CreateComponent(index, typeof(SpikesElementComponent));
        component.info = newInfo;
        ReplaceComponent(index, component);
    }

    public void RemoveSpikesElement()
    {
        RemoveComponent(143);
    }

    /// <summary>
    /// Returns the component at 144. Check hasTarget first, since the cast alone does not guarantee
    /// a component is present.
    /// </summary>
    public TargetComponent target { get { return (TargetComponent)GetComponent(144); } }
    public bool hasTarget { get { return HasComponent(144); } }

    /// <summary>
    /// Stores a reference to a CarEntity on this ability entity. Only the reference is kept, so
    /// later changes to that car are visible through target.value.
    /// </summary>
    public void AddTarget(CarEntity newValue)
    {
        var index = 144;
        var component = (TargetComponent)CreateComponent(index, typeof(TargetComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTarget(CarEntity newValue)
    {
        var index = 144;
        var component = (TargetComponent)CreateComponent(index, typeof(TargetComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTarget()
    {
        RemoveComponent(144);
    }

    /// <summary>
    /// Index 145 holds the ICarSelector implementation for this entity. It sits next to target at
    /// 144, which holds a chosen CarEntity.
    /// </summary>
    public TargetSelectorComponent targetSelector { get { return (TargetSelectorComponent)GetComponent(145); } }
    public bool hasTargetSelector { get { return HasComponent(145); } }

    public void AddTargetSelector(ICarSelector newValue)
    {
        var index = 145;
        var component = (TargetSelectorComponent)CreateComponent(index, typeof(TargetSelectorComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTargetSelector(ICarSelector newValue)
    {
        var index = 145;
        var component = (TargetSelectorComponent)CreateComponent(index, typeof(TargetSelectorComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTargetSelector()
    {
        RemoveComponent(145);
    }

    /// <summary>
    /// TimeRemaining lives at 146; the members from here through RemoveTimeRemaining must all keep
    /// that index.
    /// </summary>
    public TimeRemainingComponent timeRemaining { get { return (TimeRemainingComponent)GetComponent(146); } }
    public bool hasTimeRemaining { get { return HasComponent(146); } }

    /// <summary>
    /// Stores the float as given, and nothing here checks its sign or range. For example,
    /// AddTimeRemaining(2.5f) sets timeRemaining.value to 2.5.
    /// </summary>
    public void AddTimeRemaining(float newValue)
    {
        var index = 146;
        var component = (TimeRemainingComponent)CreateComponent(index, typeof(TimeRemainingComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing with a new value, for example 2.5 to 1.0, puts a new component object into slot
    /// 146 rather than changing the old one's field.
    /// </summary>
    public void ReplaceTimeRemaining(float newValue)
    {
        var index = 146;
        var component = (TimeRemainingComponent)CreateComponent(index, typeof(TimeRemainingComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTimeRemaining()
    {
        RemoveComponent(146);
    }

    /// <summary>
    /// Slot 147 holds a float scale. No bounds are enforced here, so 0 or negative values are
    /// stored unchanged.
    /// </summary>
    public TimeScaleComponent timeScale { get { return (TimeScaleComponent)GetComponent(147); } }
    public bool hasTimeScale { get { return HasComponent(147); } }

    public void AddTimeScale(float newValue)
    {
        var index = 147;
        var component = (TimeScaleComponent)CreateComponent(index, typeof(TimeScaleComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTimeScale(float newValue)
    {
        var index = 147;
        var component = (TimeScaleComponent)CreateComponent(index, typeof(TimeScaleComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTimeScale()
    {
        RemoveComponent(147);
    }

    /// <summary>
    /// Holds a UnityEngine.Transform reference at 148. This reference is separate from position
    /// data held by other components.
    /// </summary>
    public TransformComponent transform { get { return (TransformComponent)GetComponent(148); } }
    public bool hasTransform { get { return HasComponent(148); } }

    public void AddTransform(UnityEngine.Transform newValue)
    {
        var index = 148;
        var component = (TransformComponent)CreateComponent(index, typeof(TransformComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTransform(UnityEngine.Transform newValue)
    {
        var index = 148;
        var component = (TransformComponent)CreateComponent(index, typeof(TransformComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTransform()
    {
        RemoveComponent(148);
    }

    /// <summary>
    /// Index 149 holds a List of ITransformListener. The helper overloads further down mutate this
    /// list in place.
    /// </summary>
    public TransformListenerComponent transformListener { get { return (TransformListenerComponent)GetComponent(149); } }
    public bool hasTransformListener { get { return HasComponent(149); } }

    /// <summary>
    /// Stores the caller's list itself, not a copy, so later edits to that list also change the
    /// component's contents.
    /// </summary>
    public void AddTransformListener(List<ITransformListener> newValue)
    {
        var index = 149;
        var component = (TransformListenerComponent)CreateComponent(index, typeof(TransformListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTransformListener(List<ITransformListener> newValue)
    {
        var index = 149;
        var component = (TransformListenerComponent)CreateComponent(index, typeof(TransformListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTransformListener()
    {
        RemoveComponent(149);
    }

    /// <summary>
    /// Builds the list lazily: with no component present it starts a new list, otherwise it appends
    /// to the list already inside the component.
    /// </summary>
    public void AddTransformListener(ITransformListener value)
    {
        var listeners = hasTransformListener ? transformListener.value : new List<ITransformListener>();
        // Duplicates are not filtered, so adding the same listener twice leaves two entries.
        listeners.Add(value);
        // Re-sets the component even when the same list was mutated in place. This makes the
        // change go through ReplaceComponent instead of happening silently inside the existing
        // component.
        ReplaceTransformListener(listeners);
    }

    /// <summary>
    /// Requires the listener component to be present, because the list is read from
    /// transformListener without a has-check. With the default flag, removing the last listener
    /// drops the whole component; with false, the component stays with an empty list.
    /// </summary>
    public void RemoveTransformListener(ITransformListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = transformListener.value;
        // List.Remove deletes only the first matching entry and does nothing if the listener is
        // absent. If the listener was added twice, one copy remains afterwards.
        listeners.Remove(value);
        // Example: a list holding one listener becomes empty after the Remove. With the default
        // flag, the component at 149 is then removed, so hasTransformListener turns false.
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveTransformListener();
        }
        else
        {
            // Reached when entries remain or when the caller asked to keep an empty component. The
            // same list instance is passed back so the update is seen as a replace.
            ReplaceTransformListener(listeners);
        }
    }

    /// <summary>
    /// Presence of index 150 is the whole state; the getter reads only HasComponent.
    /// </summary>
    public bool isTrigger
    {
        get { return HasComponent(150); }
        set
        {
            // The equality guard makes repeated sets of the same value do nothing. Without it,
            // setting true twice would call AddComponent on an occupied index, and setting false
            // twice would try to remove a missing component.
            if (value != isTrigger)
            {
                var index = 150;
                if (value)
                {
                    // Reuses an instance from the pool for index 150 when one is available, and
                    // falls back to the shared static triggerComponent only when the pool is
                    // empty.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : triggerComponent;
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
    /// Same pattern as isTrigger, at index 151. The fallback instance here is
    /// turboElementComponent.
    /// </summary>
    public bool isTurboElement
    {
        get { return HasComponent(151); }
        set
        {
            if (value != isTurboElement)
            {
                var index = 151;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : turboElementComponent;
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
    /// Same pattern again, at index 152. The fallback instance here is turboSlamElementComponent.
    /// </summary>
    public bool isTurboSlamElement
    {
        get { return HasComponent(152); }
        set
        {
            if (value != isTurboSlamElement)
            {
                var index = 152;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : turboSlamElementComponent;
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
    /// Index 153 holds an IView reference. hasView reports whether one is attached.
    /// </summary>
    public ViewComponent view { get { return (ViewComponent)GetComponent(153); } }
    public bool hasView { get { return HasComponent(153); } }

    public void AddView(IView newValue)
    {
        var index = 153;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceView(IView newValue)
    {
        var index = 153;
        var component = (ViewComponent)CreateComponent(index, typeof(ViewComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveView()
    {
        RemoveComponent(153);
    }

    /// <summary>
    /// Index 154 stores a CarType in the field named type, not value, so the Add and Replace
    /// methods write component.type.
    /// </summary>
    public WheelComponent wheel { get { return (WheelComponent)GetComponent(154); } }
    public bool hasWheel { get { return HasComponent(154); } }

    /// <summary>
    /// Fails through AddComponent if a wheel component is already present; ReplaceWheel handles
    /// both the present and the absent case.
    /// </summary>
    public void AddWheel(CarType newType)
    {
        var index = 154;
        var component = (WheelComponent)CreateComponent(index, typeof(WheelComponent));
        component.type = newType;
        AddComponent(index, component);
    }

    public void ReplaceWheel(CarType newType)
    {
        var index = 154;
        var component = (WheelComponent)CreateComponent(index, typeof(WheelComponent));
        component.type = newType;
        ReplaceComponent(index, component);
    }

    public void RemoveWheel()
    {
        RemoveComponent(154);
    }

    /// <summary>
    /// Same listener-list layout as transformListener, at index 155 and holding IWheelListener
    /// entries.
    /// </summary>
    public WheelListenerComponent wheelListener { get { return (WheelListenerComponent)GetComponent(155); } }
    public bool hasWheelListener { get { return HasComponent(155); } }

    public void AddWheelListener(List<IWheelListener> newValue)
    {
        var index = 155;
        var component = (WheelListenerComponent)CreateComponent(index, typeof(WheelListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceWheelListener(List<IWheelListener> newValue)
    {
        var index = 155;
        var component = (WheelListenerComponent)CreateComponent(index, typeof(WheelListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveWheelListener()
    {
        RemoveComponent(155);
    }

    /// <summary>
    /// Behaves like AddTransformListener: it appends to the existing list or a new one, then
    /// replaces the component, so duplicates are kept.
    /// </summary>
    public void AddWheelListener(IWheelListener value)
    {
        var listeners = hasWheelListener ? wheelListener.value : new List<IWheelListener>();
        listeners.Add(value);
        ReplaceWheelListener(listeners);
    }

    /// <summary>
    /// Needs wheelListener to be present, since its list is read directly. One matching entry is
    /// removed, and an empty list drops the component unless removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveWheelListener(IWheelListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = wheelListener.value;
        listeners.Remove(value);
        // With two listeners registered and one removed, Count is 1, so the component is replaced
        // with the shrunk list rather than removed.
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveWheelListener();
        }
        else
        {
            ReplaceWheelListener(listeners);
        }
    }
}
