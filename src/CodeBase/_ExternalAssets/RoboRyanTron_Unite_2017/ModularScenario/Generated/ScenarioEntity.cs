/*
 * Gives an Entitas entity typed access to twenty-two component slots, each addressed by a fixed
 * integer index from 0 to 21. Value slots share one shape: a getter that casts the stored
 * component, a has-check, and Add, Replace and Remove methods that fill a component from
 * CreateComponent before handing it to the base entity. Flag slots carry no value and are switched
 * by a bool property that takes a pooled instance or a shared static one. Listener slots hold a
 * list of callbacks. Extra overloads for these slots append or drop a single callback, then
 * replace the component so the change is announced.
 */
using Entitas;

/// <summary>
/// The five interfaces are met by the members below that share their names, so code written against
/// an interface reads and writes the same indexed slots as code that uses this class directly.
/// </summary>
public sealed class ScenarioEntity : Entity, IAbilityTargetEntity, ICurveEntity, IFinishedEntity, ITargetEntity, ITimeRemainingEntity {

    /// <summary>
    /// Fallback instances for the four flag slots, shared by every entity of this class whose flag
    /// setter finds that slot's pool empty, so one object can sit on many entities at the same
    /// time.
    /// </summary>
    private static readonly FinishedComponent finishedComponent = new FinishedComponent();
    private static readonly ScenarioActionComponent scenarioActionComponent = new ScenarioActionComponent();
    private static readonly TurboFinishAwaitComponent turboFinishAwaitComponent = new TurboFinishAwaitComponent();
    private static readonly TutorialNextStepComponent tutorialNextStepComponent = new TutorialNextStepComponent();

    /// <summary>
    /// Reads slot 0 and casts it to AbilityActivatorComponent, so the index here must match the one
    /// used by Add and Replace below. Check hasAbilityActivator first, because Entitas's
    /// GetComponent does not return null for an empty slot.
    /// </summary>
    public AbilityActivatorComponent abilityActivator { get { return (AbilityActivatorComponent)GetComponent(0); } }
    public bool hasAbilityActivator { get { return HasComponent(0); } }

    /// <summary>
    /// CreateComponent hands back a pooled instance for slot 0 when one exists, or a new one
    /// otherwise. The field is always overwritten, so no value survives from an earlier use.
    /// </summary>
    public void AddAbilityActivator(CardType newAbilityType) {
        var index = 0;
        var component = (AbilityActivatorComponent)CreateComponent(index, typeof(AbilityActivatorComponent));
        // The field is set before AddComponent, so anything that reacts to the add already sees
        // the new ability type.
        component.abilityType = newAbilityType;
        // AddComponent expects slot 0 to be empty. Use ReplaceAbilityActivator when the entity may
        // already carry one.
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a fresh component instead of editing the current one, then swaps it in. The replace
    /// path in Entitas also adds the component when the slot is empty, so this works whether or not
    /// hasAbilityActivator is true.
    /// </summary>
    public void ReplaceAbilityActivator(CardType newAbilityType) {
        var index = 0;
        var component = (AbilityActivatorComponent)CreateComponent(index, typeof(AbilityActivatorComponent));
        component.abilityType = newAbilityType;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Expects the component to be present. Check hasAbilityActivator before calling.
    /// </summary>
    public void RemoveAbilityActivator() {
        RemoveComponent(0);
    }

    /// <summary>
    /// Slot 1 has the same shape as slot 0 and also holds a CardType, but at its own index. An
    /// entity can therefore carry an activator and an await with different ability types at once.
    /// </summary>
    public AbilityAwaitComponent abilityAwait { get { return (AbilityAwaitComponent)GetComponent(1); } }
    public bool hasAbilityAwait { get { return HasComponent(1); } }

    public void AddAbilityAwait(CardType newAbilityType) {
        var index = 1;
        var component = (AbilityAwaitComponent)CreateComponent(index, typeof(AbilityAwaitComponent));
        component.abilityType = newAbilityType;
        AddComponent(index, component);
    }

    public void ReplaceAbilityAwait(CardType newAbilityType) {
        var index = 1;
        var component = (AbilityAwaitComponent)CreateComponent(index, typeof(AbilityAwaitComponent));
        component.abilityType = newAbilityType;
        ReplaceComponent(index, component);
    }

    public void RemoveAbilityAwait() {
        RemoveComponent(1);
    }

    /// <summary>
    /// Slot 2 keeps only a reference to an AbilityEntity. Nothing in this class clears or updates
    /// it when that other entity changes.
    /// </summary>
    public AbilityTargetComponent abilityTarget { get { return (AbilityTargetComponent)GetComponent(2); } }
    public bool hasAbilityTarget { get { return HasComponent(2); } }

    public void AddAbilityTarget(AbilityEntity newValue) {
        var index = 2;
        var component = (AbilityTargetComponent)CreateComponent(index, typeof(AbilityTargetComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAbilityTarget(AbilityEntity newValue) {
        var index = 2;
        var component = (AbilityTargetComponent)CreateComponent(index, typeof(AbilityTargetComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAbilityTarget() {
        RemoveComponent(2);
    }

    /// <summary>
    /// The AnimationCurve is stored by reference. Editing the curve in place raises nothing here;
    /// calling ReplaceCurve with the same object is the step that goes through ReplaceComponent.
    /// </summary>
    public CurveComponent curve { get { return (CurveComponent)GetComponent(3); } }
    public bool hasCurve { get { return HasComponent(3); } }

    public void AddCurve(UnityEngine.AnimationCurve newValue) {
        var index = 3;
        var component = (CurveComponent)CreateComponent(index, typeof(CurveComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCurve(UnityEngine.AnimationCurve newValue) {
        var index = 3;
        var component = (CurveComponent)CreateComponent(index, typeof(CurveComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCurve() {
        RemoveComponent(3);
    }

    /// <summary>
    /// Slot 4 holds a plain int. ReplaceEnergyAwait with an unchanged number still builds a new
    /// component and goes through ReplaceComponent.
    /// </summary>
    public EnergyAwaitComponent energyAwait { get { return (EnergyAwaitComponent)GetComponent(4); } }
    public bool hasEnergyAwait { get { return HasComponent(4); } }

    public void AddEnergyAwait(int newValue) {
        var index = 4;
        var component = (EnergyAwaitComponent)CreateComponent(index, typeof(EnergyAwaitComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceEnergyAwait(int newValue) {
        var index = 4;
        var component = (EnergyAwaitComponent)CreateComponent(index, typeof(EnergyAwaitComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveEnergyAwait() {
        RemoveComponent(4);
    }

    /// <summary>
    /// Flag slot 5 is true exactly when the Finished component is present; nothing but its presence
    /// is stored.
    /// </summary>
    public bool isFinished {
        get { return HasComponent(5); }
        set {
            // Comparing with the current state first means that setting true twice never adds
            // twice, and setting false on an entity without the flag never removes a missing
            // component.
            if (value != isFinished) {
                var index = 5;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // A pooled instance is used when slot 5's pool has one; otherwise the shared
                    // static instance is used. No new object is allocated in either case.
                    var component = componentPool.Count > 0 ? componentPool.Pop() : finishedComponent;

                    AddComponent(index, component);
                } else {
                    // Removal goes through the base entity, which in Entitas returns the component
                    // to slot 5's pool. The next set to true may then pop that instance instead of
                    // using the static one.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Slot 6 points at a GameEntity. It is separate from the target slots at 2, 7 and 16, and each
    /// of those holds an entity of a different kind.
    /// </summary>
    public GameTargetComponent gameTarget { get { return (GameTargetComponent)GetComponent(6); } }
    public bool hasGameTarget { get { return HasComponent(6); } }

    public void AddGameTarget(GameEntity newValue) {
        var index = 6;
        var component = (GameTargetComponent)CreateComponent(index, typeof(GameTargetComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameTarget(GameEntity newValue) {
        var index = 6;
        var component = (GameTargetComponent)CreateComponent(index, typeof(GameTargetComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameTarget() {
        RemoveComponent(6);
    }

    /// <summary>
    /// Slot 7 points at a MotionEntity and follows the same Add, Replace and Remove pattern as slot
    /// 6.
    /// </summary>
    public MotionTargetComponent motionTarget { get { return (MotionTargetComponent)GetComponent(7); } }
    public bool hasMotionTarget { get { return HasComponent(7); } }

    public void AddMotionTarget(MotionEntity newValue) {
        var index = 7;
        var component = (MotionTargetComponent)CreateComponent(index, typeof(MotionTargetComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMotionTarget(MotionEntity newValue) {
        var index = 7;
        var component = (MotionTargetComponent)CreateComponent(index, typeof(MotionTargetComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMotionTarget() {
        RemoveComponent(7);
    }

    /// <summary>
    /// Slot 8 holds this entity's list of IScenarioAbilityTargetListener callbacks. The list object
    /// is the component's data, so the single-callback overloads below change it in place.
    /// </summary>
    public ScenarioAbilityTargetListenerComponent scenarioAbilityTargetListener { get { return (ScenarioAbilityTargetListenerComponent)GetComponent(8); } }
    public bool hasScenarioAbilityTargetListener { get { return HasComponent(8); } }

    /// <summary>
    /// Stores the given list as it is, without copying it, so later changes the caller makes to
    /// that list show up in the component.
    /// </summary>
    public void AddScenarioAbilityTargetListener(System.Collections.Generic.List<IScenarioAbilityTargetListener> newValue) {
        var index = 8;
        var component = (ScenarioAbilityTargetListenerComponent)CreateComponent(index, typeof(ScenarioAbilityTargetListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScenarioAbilityTargetListener(System.Collections.Generic.List<IScenarioAbilityTargetListener> newValue) {
        var index = 8;
        var component = (ScenarioAbilityTargetListenerComponent)CreateComponent(index, typeof(ScenarioAbilityTargetListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScenarioAbilityTargetListener() {
        RemoveComponent(8);
    }

    /// <summary>
    /// Appends one callback. When slot 8 is empty a new list is made; otherwise the existing list
    /// grows in place. For example, with [a] present, adding b gives [a, b] in the same list
    /// object.
    /// </summary>
    public void AddScenarioAbilityTargetListener(IScenarioAbilityTargetListener value) {
        var listeners = hasScenarioAbilityTargetListener
            ? scenarioAbilityTargetListener.value
            : new System.Collections.Generic.List<IScenarioAbilityTargetListener>();
        // List allows duplicates, so adding the same callback twice registers it twice.
        listeners.Add(value);
        // Passing the same list back through Replace is what announces the change. Without this
        // call, the in-place Add would go unnoticed by anything watching slot 8.
        ReplaceScenarioAbilityTargetListener(listeners);
    }

    /// <summary>
    /// Requires slot 8 to be present, because the next line reads scenarioAbilityTargetListener
    /// directly.
    /// </summary>
    public void RemoveScenarioAbilityTargetListener(IScenarioAbilityTargetListener value, bool removeComponentWhenEmpty = true) {
        var listeners = scenarioAbilityTargetListener.value;
        // List.Remove drops only the first matching entry and leaves the list unchanged if the
        // callback is not in it.
        listeners.Remove(value);
        // For example, [a, b] minus a leaves [b], so the list is replaced. Removing b after that
        // leaves [], so with the default true the whole component is removed. Passing false keeps
        // the component with an empty list.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveScenarioAbilityTargetListener();
        } else {
            ReplaceScenarioAbilityTargetListener(listeners);
        }
    }

    /// <summary>
    /// Flag slot 9 works like isFinished. When its pool is empty, it falls back to the shared
    /// scenarioActionComponent.
    /// </summary>
    public bool isScenarioAction {
        get { return HasComponent(9); }
        set {
            if (value != isScenarioAction) {
                var index = 9;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : scenarioActionComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Slot 10 uses the same listener-list pattern as slot 8, for IScenarioAnyFinishedListener
    /// callbacks.
    /// </summary>
    public ScenarioAnyFinishedListenerComponent scenarioAnyFinishedListener { get { return (ScenarioAnyFinishedListenerComponent)GetComponent(10); } }
    public bool hasScenarioAnyFinishedListener { get { return HasComponent(10); } }

    public void AddScenarioAnyFinishedListener(System.Collections.Generic.List<IScenarioAnyFinishedListener> newValue) {
        var index = 10;
        var component = (ScenarioAnyFinishedListenerComponent)CreateComponent(index, typeof(ScenarioAnyFinishedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScenarioAnyFinishedListener(System.Collections.Generic.List<IScenarioAnyFinishedListener> newValue) {
        var index = 10;
        var component = (ScenarioAnyFinishedListenerComponent)CreateComponent(index, typeof(ScenarioAnyFinishedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScenarioAnyFinishedListener() {
        RemoveComponent(10);
    }

    /// <summary>
    /// Reuses the existing list when slot 10 is present. Then Replace announces the grown list.
    /// </summary>
    public void AddScenarioAnyFinishedListener(IScenarioAnyFinishedListener value) {
        var listeners = hasScenarioAnyFinishedListener
            ? scenarioAnyFinishedListener.value
            : new System.Collections.Generic.List<IScenarioAnyFinishedListener>();
        listeners.Add(value);
        ReplaceScenarioAnyFinishedListener(listeners);
    }

    /// <summary>
    /// Slot 10 must already be present. Emptying the list removes the component unless
    /// removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveScenarioAnyFinishedListener(IScenarioAnyFinishedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = scenarioAnyFinishedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveScenarioAnyFinishedListener();
        } else {
            ReplaceScenarioAnyFinishedListener(listeners);
        }
    }

    /// <summary>
    /// Slot 11 uses the listener-list pattern for IScenarioAnyTargetListener callbacks.
    /// </summary>
    public ScenarioAnyTargetListenerComponent scenarioAnyTargetListener { get { return (ScenarioAnyTargetListenerComponent)GetComponent(11); } }
    public bool hasScenarioAnyTargetListener { get { return HasComponent(11); } }

    public void AddScenarioAnyTargetListener(System.Collections.Generic.List<IScenarioAnyTargetListener> newValue) {
        var index = 11;
        var component = (ScenarioAnyTargetListenerComponent)CreateComponent(index, typeof(ScenarioAnyTargetListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScenarioAnyTargetListener(System.Collections.Generic.List<IScenarioAnyTargetListener> newValue) {
        var index = 11;
        var component = (ScenarioAnyTargetListenerComponent)CreateComponent(index, typeof(ScenarioAnyTargetListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScenarioAnyTargetListener() {
        RemoveComponent(11);
    }

    /// <summary>
    /// Appends to the current list, or to a new one if slot 11 is empty, then replaces the
    /// component with it.
    /// </summary>
    public void AddScenarioAnyTargetListener(IScenarioAnyTargetListener value) {
        var listeners = hasScenarioAnyTargetListener
            ? scenarioAnyTargetListener.value
            : new System.Collections.Generic.List<IScenarioAnyTargetListener>();
        listeners.Add(value);
        ReplaceScenarioAnyTargetListener(listeners);
    }

    /// <summary>
    /// Needs slot 11 present. Removing a callback that is not registered still triggers a Replace,
    /// or a removal if the list is already empty.
    /// </summary>
    public void RemoveScenarioAnyTargetListener(IScenarioAnyTargetListener value, bool removeComponentWhenEmpty = true) {
        var listeners = scenarioAnyTargetListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveScenarioAnyTargetListener();
        } else {
            ReplaceScenarioAnyTargetListener(listeners);
        }
    }

    /// <summary>
    /// Slot 12 uses the listener-list pattern for IScenarioAnyTargetRemovedListener callbacks.
    /// </summary>
    public ScenarioAnyTargetRemovedListenerComponent scenarioAnyTargetRemovedListener { get { return (ScenarioAnyTargetRemovedListenerComponent)GetComponent(12); } }
    public bool hasScenarioAnyTargetRemovedListener { get { return HasComponent(12); } }

    public void AddScenarioAnyTargetRemovedListener(System.Collections.Generic.List<IScenarioAnyTargetRemovedListener> newValue) {
        var index = 12;
        var component = (ScenarioAnyTargetRemovedListenerComponent)CreateComponent(index, typeof(ScenarioAnyTargetRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScenarioAnyTargetRemovedListener(System.Collections.Generic.List<IScenarioAnyTargetRemovedListener> newValue) {
        var index = 12;
        var component = (ScenarioAnyTargetRemovedListenerComponent)CreateComponent(index, typeof(ScenarioAnyTargetRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScenarioAnyTargetRemovedListener() {
        RemoveComponent(12);
    }

    public void AddScenarioAnyTargetRemovedListener(IScenarioAnyTargetRemovedListener value) {
        var listeners = hasScenarioAnyTargetRemovedListener
            ? scenarioAnyTargetRemovedListener.value
            : new System.Collections.Generic.List<IScenarioAnyTargetRemovedListener>();
        listeners.Add(value);
        ReplaceScenarioAnyTargetRemovedListener(listeners);
    }

    /// <summary>
    /// Same steps as the other single-callback removers, applied to slot 12.
    /// </summary>
    public void RemoveScenarioAnyTargetRemovedListener(IScenarioAnyTargetRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = scenarioAnyTargetRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveScenarioAnyTargetRemovedListener();
        } else {
            ReplaceScenarioAnyTargetRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Slot 13 keeps a ScenarioDef by reference, and this class never copies it.
    /// </summary>
    public ScenarioDefComponent scenarioDef { get { return (ScenarioDefComponent)GetComponent(13); } }
    public bool hasScenarioDef { get { return HasComponent(13); } }

    public void AddScenarioDef(ScenarioDef newValue) {
        var index = 13;
        var component = (ScenarioDefComponent)CreateComponent(index, typeof(ScenarioDefComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScenarioDef(ScenarioDef newValue) {
        var index = 13;
        var component = (ScenarioDefComponent)CreateComponent(index, typeof(ScenarioDefComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScenarioDef() {
        RemoveComponent(13);
    }

    /// <summary>
    /// Slot 14 uses the listener-list pattern for IScenarioTimeRemainingListener callbacks.
    /// </summary>
    public ScenarioTimeRemainingListenerComponent scenarioTimeRemainingListener { get { return (ScenarioTimeRemainingListenerComponent)GetComponent(14); } }
    public bool hasScenarioTimeRemainingListener { get { return HasComponent(14); } }

    public void AddScenarioTimeRemainingListener(System.Collections.Generic.List<IScenarioTimeRemainingListener> newValue) {
        var index = 14;
        var component = (ScenarioTimeRemainingListenerComponent)CreateComponent(index, typeof(ScenarioTimeRemainingListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScenarioTimeRemainingListener(System.Collections.Generic.List<IScenarioTimeRemainingListener> newValue) {
        var index = 14;
        var component = (ScenarioTimeRemainingListenerComponent)CreateComponent(index, typeof(ScenarioTimeRemainingListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScenarioTimeRemainingListener() {
        RemoveComponent(14);
    }

    /// <summary>
    /// Grows slot 14's list in place, or starts a new list, then replaces the component so the
    /// addition is announced.
    /// </summary>
    public void AddScenarioTimeRemainingListener(IScenarioTimeRemainingListener value) {
        var listeners = hasScenarioTimeRemainingListener
            ? scenarioTimeRemainingListener.value
            : new System.Collections.Generic.List<IScenarioTimeRemainingListener>();
        listeners.Add(value);
        ReplaceScenarioTimeRemainingListener(listeners);
    }

    /// <summary>
    /// Requires slot 14 present. An emptied list removes the component by default.
    /// </summary>
    public void RemoveScenarioTimeRemainingListener(IScenarioTimeRemainingListener value, bool removeComponentWhenEmpty = true) {
        var listeners = scenarioTimeRemainingListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveScenarioTimeRemainingListener();
        } else {
            ReplaceScenarioTimeRemainingListener(listeners);
        }
    }

    /// <summary>
    /// Slot 15 uses the listener-list pattern for IScenarioTimeRemainingRemovedListener callbacks.
    /// </summary>
    public ScenarioTimeRemainingRemovedListenerComponent scenarioTimeRemainingRemovedListener { get { return (ScenarioTimeRemainingRemovedListenerComponent)GetComponent(15); } }
    public bool hasScenarioTimeRemainingRemovedListener { get { return HasComponent(15); } }

    public void AddScenarioTimeRemainingRemovedListener(System.Collections.Generic.List<IScenarioTimeRemainingRemovedListener> newValue) {
        var index = 15;
        var component = (ScenarioTimeRemainingRemovedListenerComponent)CreateComponent(index, typeof(ScenarioTimeRemainingRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScenarioTimeRemainingRemovedListener(System.Collections.Generic.List<IScenarioTimeRemainingRemovedListener> newValue) {
        var index = 15;
        var component = (ScenarioTimeRemainingRemovedListenerComponent)CreateComponent(index, typeof(ScenarioTimeRemainingRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScenarioTimeRemainingRemovedListener() {
        RemoveComponent(15);
    }

    public void AddScenarioTimeRemainingRemovedListener(IScenarioTimeRemainingRemovedListener value) {
        var listeners = hasScenarioTimeRemainingRemovedListener
            ? scenarioTimeRemainingRemovedListener.value
            : new System.Collections.Generic.List<IScenarioTimeRemainingRemovedListener>();
        listeners.Add(value);
        ReplaceScenarioTimeRemainingRemovedListener(listeners);
    }

    /// <summary>
    /// Same steps as the other removers, applied to slot 15.
    /// </summary>
    public void RemoveScenarioTimeRemainingRemovedListener(IScenarioTimeRemainingRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = scenarioTimeRemainingRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveScenarioTimeRemainingRemovedListener();
        } else {
            ReplaceScenarioTimeRemainingRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Slot 16 points at a CarEntity. Its accessor is named target, so it should not be confused
    /// with gameTarget, motionTarget or abilityTarget.
    /// </summary>
    public TargetComponent target { get { return (TargetComponent)GetComponent(16); } }
    public bool hasTarget { get { return HasComponent(16); } }

    public void AddTarget(CarEntity newValue) {
        var index = 16;
        var component = (TargetComponent)CreateComponent(index, typeof(TargetComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTarget(CarEntity newValue) {
        var index = 16;
        var component = (TargetComponent)CreateComponent(index, typeof(TargetComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTarget() {
        RemoveComponent(16);
    }

    /// <summary>
    /// Unlike most value slots, the timeline's field is named actions rather than value, so readers
    /// use timeline.actions.
    /// </summary>
    public TimelineComponent timeline { get { return (TimelineComponent)GetComponent(17); } }
    public bool hasTimeline { get { return HasComponent(17); } }

    /// <summary>
    /// The IScenarioAction list is stored by reference. Changes to it made outside this class are
    /// not announced unless ReplaceTimeline is called.
    /// </summary>
    public void AddTimeline(System.Collections.Generic.List<IScenarioAction> newActions) {
        var index = 17;
        var component = (TimelineComponent)CreateComponent(index, typeof(TimelineComponent));
        component.actions = newActions;
        AddComponent(index, component);
    }

    public void ReplaceTimeline(System.Collections.Generic.List<IScenarioAction> newActions) {
        var index = 17;
        var component = (TimelineComponent)CreateComponent(index, typeof(TimelineComponent));
        component.actions = newActions;
        ReplaceComponent(index, component);
    }

    public void RemoveTimeline() {
        RemoveComponent(17);
    }

    /// <summary>
    /// Slot 18 holds a float. A ReplaceTimeRemaining call goes through ReplaceComponent even when
    /// the number is unchanged.
    /// </summary>
    public TimeRemainingComponent timeRemaining { get { return (TimeRemainingComponent)GetComponent(18); } }
    public bool hasTimeRemaining { get { return HasComponent(18); } }

    /// <summary>
    /// Use this only when slot 18 is empty. Later updates should go through ReplaceTimeRemaining.
    /// </summary>
    public void AddTimeRemaining(float newValue) {
        var index = 18;
        var component = (TimeRemainingComponent)CreateComponent(index, typeof(TimeRemainingComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTimeRemaining(float newValue) {
        var index = 18;
        var component = (TimeRemainingComponent)CreateComponent(index, typeof(TimeRemainingComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTimeRemaining() {
        RemoveComponent(18);
    }

    /// <summary>
    /// Flag slot 19 follows the same toggle rules as isFinished, falling back to
    /// turboFinishAwaitComponent when its pool is empty.
    /// </summary>
    public bool isTurboFinishAwait {
        get { return HasComponent(19); }
        set {
            if (value != isTurboFinishAwait) {
                var index = 19;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : turboFinishAwaitComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Slot 20 stores a string in a field named name rather than value. C# allows null here, and
    /// this class does not check for it.
    /// </summary>
    public TutorialEventComponent tutorialEvent { get { return (TutorialEventComponent)GetComponent(20); } }
    public bool hasTutorialEvent { get { return HasComponent(20); } }

    /// <summary>
    /// Overwrites the name on whichever instance CreateComponent returns, so a pooled component
    /// never keeps an old name.
    /// </summary>
    public void AddTutorialEvent(string newName) {
        var index = 20;
        var component = (TutorialEventComponent)CreateComponent(index, typeof(TutorialEventComponent));
        component.name = newName;
        AddComponent(index, component);
    }

    public void ReplaceTutorialEvent(string newName) {
        var index = 20;
        var component = (TutorialEventComponent)CreateComponent(index, typeof(TutorialEventComponent));
        component.name = newName;
        ReplaceComponent(index, component);
    }

    public void RemoveTutorialEvent() {
        RemoveComponent(20);
    }

    /// <summary>
    /// Flag slot 21 is the highest index in use, so the slots run without gaps from 0 to 21.
    /// </summary>
    public bool isTutorialNextStep {
        get { return HasComponent(21); }
        set {
            if (value != isTutorialNextStep) {
                var index = 21;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Reuses a pooled instance if slot 21's pool has one; otherwise it falls back
                    // to the shared tutorialNextStepComponent.
                    var component = componentPool.Count > 0 ? componentPool.Pop() : tutorialNextStepComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
