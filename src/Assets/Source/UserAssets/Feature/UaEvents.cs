/// <summary>
/// Six reactive systems, spread over the ua, ability and car contexts, turn component changes into
/// calls on per-entity listeners. The two UI flags, HangarLeftUiDisabled and IngameUiDisabled, each
/// get a pair of systems: one fires when the flag is set and one when it is cleared.
/// HarpoonHookState additions pass their value, and HealingShield removals pass only the entity.
/// Every system collects on the change, rechecks the current state and the listener component in
/// Filter at execution, and copies the entity's listeners into a reused buffer before calling them.
/// </summary>
public sealed class HangarLeftUiDisabledEventSystem : Entitas.ReactiveSystem<UaEntity> {

    /// <summary>
    /// Reused across entities. Copying listeners here lets a callback change the entity's listener
    /// collection without disturbing the iteration.
    /// </summary>
    readonly System.Collections.Generic.List<IHangarLeftUiDisabledListener> _listenerBuffer;

    public HangarLeftUiDisabledEventSystem(Contexts contexts) : base(contexts.ua) {
        _listenerBuffer = new System.Collections.Generic.List<IHangarLeftUiDisabledListener>();
    }

    protected override Entitas.ICollector<UaEntity> GetTrigger(Entitas.IContext<UaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context,
            Entitas.TriggerOnEventMatcherExtension.Added(UaMatcher.HangarLeftUiDisabled)
        );
    }

    protected override bool Filter(UaEntity entity) {
        // If the flag was set and then cleared before this system runs, the entity is dropped here
        // and only the removed system reports it.
        return entity.isHangarLeftUiDisabled && entity.hasHangarLeftUiDisabledListener;
    }

    protected override void Execute(System.Collections.Generic.List<UaEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Cleared and refilled for each entity, so one entity's listeners are never called for
            // another.
            _listenerBuffer.AddRange(e.hangarLeftUiDisabledListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnHangarLeftUiDisabled(e);
            }
        }
    }
}
/// <summary>
/// Counterpart of the system above. It collects when the HangarLeftUiDisabled flag is cleared
/// rather than set.
/// </summary>
public sealed class HangarLeftUiDisabledRemovedEventSystem : Entitas.ReactiveSystem<UaEntity> {

    readonly System.Collections.Generic.List<IHangarLeftUiDisabledRemovedListener> _listenerBuffer;

    public HangarLeftUiDisabledRemovedEventSystem(Contexts contexts) : base(contexts.ua) {
        _listenerBuffer = new System.Collections.Generic.List<IHangarLeftUiDisabledRemovedListener>();
    }

    protected override Entitas.ICollector<UaEntity> GetTrigger(Entitas.IContext<UaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context,
            Entitas.TriggerOnEventMatcherExtension.Removed(UaMatcher.HangarLeftUiDisabled)
        );
    }

    protected override bool Filter(UaEntity entity) {
        // Rejects the entity if the flag was set again before execution, so a clear-then-set
        // reports only the set.
        return !entity.isHangarLeftUiDisabled && entity.hasHangarLeftUiDisabledRemovedListener;
    }

    protected override void Execute(System.Collections.Generic.List<UaEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.hangarLeftUiDisabledRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnHangarLeftUiDisabledRemoved(e);
            }
        }
    }
}
/// <summary>
/// Bound to the ability context rather than ua, through the constructor's base call.
/// </summary>
public sealed class HarpoonHookStateEventSystem : Entitas.ReactiveSystem<AbilityEntity> {

    readonly System.Collections.Generic.List<IHarpoonHookStateListener> _listenerBuffer;

    public HarpoonHookStateEventSystem(Contexts contexts) : base(contexts.ability) {
        _listenerBuffer = new System.Collections.Generic.List<IHarpoonHookStateListener>();
    }

    protected override Entitas.ICollector<AbilityEntity> GetTrigger(Entitas.IContext<AbilityEntity> context) {
        // Added trigger. A replace of HarpoonHookState also raises the group's add notification in
        // Entitas, so each new state is reported.
        return Entitas.CollectorContextExtension.CreateCollector(
            context,
            Entitas.TriggerOnEventMatcherExtension.Added(AbilityMatcher.HarpoonHookState)
        );
    }

    protected override bool Filter(AbilityEntity entity) {
        return entity.hasHarpoonHookState && entity.hasHarpoonHookStateListener;
    }

    protected override void Execute(System.Collections.Generic.List<AbilityEntity> entities) {
        foreach (var e in entities) {
            // Read once, so all listeners of this entity receive the value from the same component
            // reference.
            var component = e.harpoonHookState;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.harpoonHookStateListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnHarpoonHookState(e, component.value);
            }
        }
    }
}
/// <summary>
/// Bound to the car context. It reports HealingShield removals only and has no counterpart for
/// additions here.
/// </summary>
public sealed class HealingShieldRemovedEventSystem : Entitas.ReactiveSystem<CarEntity> {

    readonly System.Collections.Generic.List<IHealingShieldRemovedListener> _listenerBuffer;

    public HealingShieldRemovedEventSystem(Contexts contexts) : base(contexts.car) {
        _listenerBuffer = new System.Collections.Generic.List<IHealingShieldRemovedListener>();
    }

    protected override Entitas.ICollector<CarEntity> GetTrigger(Entitas.IContext<CarEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context,
            Entitas.TriggerOnEventMatcherExtension.Removed(CarMatcher.HealingShield)
        );
    }

    protected override bool Filter(CarEntity entity) {
        // The component is already gone when listeners run, so the callback passes only the entity
        // and no shield data.
        return !entity.hasHealingShield && entity.hasHealingShieldRemovedListener;
    }

    protected override void Execute(System.Collections.Generic.List<CarEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.healingShieldRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnHealingShieldRemoved(e);
            }
        }
    }
}
/// <summary>
/// Same set-flag pattern as the hangar system, for IngameUiDisabled on the ua context.
/// </summary>
public sealed class IngameUiDisabledEventSystem : Entitas.ReactiveSystem<UaEntity> {

    readonly System.Collections.Generic.List<IIngameUiDisabledListener> _listenerBuffer;

    public IngameUiDisabledEventSystem(Contexts contexts) : base(contexts.ua) {
        _listenerBuffer = new System.Collections.Generic.List<IIngameUiDisabledListener>();
    }

    protected override Entitas.ICollector<UaEntity> GetTrigger(Entitas.IContext<UaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context,
            Entitas.TriggerOnEventMatcherExtension.Added(UaMatcher.IngameUiDisabled)
        );
    }

    protected override bool Filter(UaEntity entity) {
        // Requires the flag to still be set at execution and the entity to carry its own listener
        // component.
        return entity.isIngameUiDisabled && entity.hasIngameUiDisabledListener;
    }

    protected override void Execute(System.Collections.Generic.List<UaEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.ingameUiDisabledListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnIngameUiDisabled(e);
            }
        }
    }
}
/// <summary>
/// Reports IngameUiDisabled being cleared. Together with the system above, both edges of the flag
/// reach listeners.
/// </summary>
public sealed class IngameUiDisabledRemovedEventSystem : Entitas.ReactiveSystem<UaEntity> {

    readonly System.Collections.Generic.List<IIngameUiDisabledRemovedListener> _listenerBuffer;

    public IngameUiDisabledRemovedEventSystem(Contexts contexts) : base(contexts.ua) {
        _listenerBuffer = new System.Collections.Generic.List<IIngameUiDisabledRemovedListener>();
    }

    protected override Entitas.ICollector<UaEntity> GetTrigger(Entitas.IContext<UaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context,
            Entitas.TriggerOnEventMatcherExtension.Removed(UaMatcher.IngameUiDisabled)
        );
    }

    protected override bool Filter(UaEntity entity) {
        // If the flag was set again before execution the removal is suppressed, and only the set
        // is reported.
        return !entity.isIngameUiDisabled && entity.hasIngameUiDisabledRemovedListener;
    }

    protected override void Execute(System.Collections.Generic.List<UaEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Copied per entity so callbacks that add or remove listeners do not alter the
            // sequence being called.
            _listenerBuffer.AddRange(e.ingameUiDisabledRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnIngameUiDisabledRemoved(e);
            }
        }
    }
}
