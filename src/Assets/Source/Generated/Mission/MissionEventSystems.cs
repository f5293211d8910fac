/// <summary>
/// Relays component changes in the mission context to listener objects, using
/// collect-filter-execute reactive systems. The Active pair watches a flag being set or cleared and
/// passes only the entity. CarEnergy, Integer and UiHandler are announced to every entity in a
/// listener group. GameMode is announced only to listeners stored on the changed entity. Each
/// system copies listener lists into its own reusable buffers before calling them, so callbacks may
/// edit those lists safely.
/// </summary>
public sealed class MissionActiveEventSystem : Entitas.ReactiveSystem<MissionEntity> {

    /// <summary>
    /// Cleared and refilled per entity; sharing it across entities without the Clear would call
    /// earlier entities' listeners again.
    /// </summary>
    readonly System.Collections.Generic.List<IMissionActiveListener> _listenerBuffer;

    public MissionActiveEventSystem(Contexts contexts) : base(contexts.mission) {
        _listenerBuffer = new System.Collections.Generic.List<IMissionActiveListener>();
    }

    protected override Entitas.ICollector<MissionEntity> GetTrigger(Entitas.IContext<MissionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(MissionMatcher.Active)
        );
    }

    protected override bool Filter(MissionEntity entity) {
        // isActive is re-checked because the flag may have been cleared between collection and
        // Execute, and the listener component must exist for the read below.
        return entity.isActive && entity.hasMissionActiveListener;
    }

    protected override void Execute(System.Collections.Generic.List<MissionEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // A snapshot, so an OnActive callback that unregisters itself does not alter the loop
            // in progress.
            _listenerBuffer.AddRange(e.missionActiveListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnActive(e);
            }
        }
    }
}

/// <summary>
/// Mirror of MissionActiveEventSystem that fires when Active is cleared.
/// </summary>
public sealed class MissionActiveRemovedEventSystem : Entitas.ReactiveSystem<MissionEntity> {

    readonly System.Collections.Generic.List<IMissionActiveRemovedListener> _listenerBuffer;

    public MissionActiveRemovedEventSystem(Contexts contexts) : base(contexts.mission) {
        _listenerBuffer = new System.Collections.Generic.List<IMissionActiveRemovedListener>();
    }

    protected override Entitas.ICollector<MissionEntity> GetTrigger(Entitas.IContext<MissionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Removed(MissionMatcher.Active)
        );
    }

    protected override bool Filter(MissionEntity entity) {
        // If Active is set again before Execute, the negated check skips the entity and
        // OnActiveRemoved is not called.
        return !entity.isActive && entity.hasMissionActiveRemovedListener;
    }

    protected override void Execute(System.Collections.Generic.List<MissionEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.missionActiveRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnActiveRemoved(e);
            }
        }
    }
}

public sealed class MissionAnyCarEnergyEventSystem : Entitas.ReactiveSystem<MissionEntity> {

    /// <summary>
    /// Live group of every entity holding any-car-energy listeners, kept current by the context
    /// between runs.
    /// </summary>
    readonly Entitas.IGroup<MissionEntity> _listeners;
    readonly System.Collections.Generic.List<MissionEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IMissionAnyCarEnergyListener> _listenerBuffer;

    public MissionAnyCarEnergyEventSystem(Contexts contexts) : base(contexts.mission) {
        _listeners = contexts.mission.GetGroup(MissionMatcher.MissionAnyCarEnergyListener);
        _entityBuffer = new System.Collections.Generic.List<MissionEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IMissionAnyCarEnergyListener>();
    }

    protected override Entitas.ICollector<MissionEntity> GetTrigger(Entitas.IContext<MissionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(MissionMatcher.CarEnergy)
        );
    }

    protected override bool Filter(MissionEntity entity) {
        // Only CarEnergy is required on the changed entity; its listeners live on the group's
        // entities.
        return entity.hasCarEnergy;
    }

    protected override void Execute(System.Collections.Generic.List<MissionEntity> entities) {
        foreach (var e in entities) {
            var component = e.carEnergy;
            // The group is re-copied per changed entity. With 2 changed entities and 3 listener
            // entities, the inner block runs 6 times.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.missionAnyCarEnergyListener.value);
                foreach (var listener in _listenerBuffer) {
                    // Listeners receive the component's amount field, read once before the group
                    // loop.
                    listener.OnAnyCarEnergy(e, component.amount);
                }
            }
        }
    }
}

/// <summary>
/// Fans Integer additions out to all any-integer listener entities, including the changed entity if
/// it is one of them.
/// </summary>
public sealed class MissionAnyIntegerEventSystem : Entitas.ReactiveSystem<MissionEntity> {

    readonly Entitas.IGroup<MissionEntity> _listeners;
    readonly System.Collections.Generic.List<MissionEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IMissionAnyIntegerListener> _listenerBuffer;

    public MissionAnyIntegerEventSystem(Contexts contexts) : base(contexts.mission) {
        _listeners = contexts.mission.GetGroup(MissionMatcher.MissionAnyIntegerListener);
        _entityBuffer = new System.Collections.Generic.List<MissionEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IMissionAnyIntegerListener>();
    }

    protected override Entitas.ICollector<MissionEntity> GetTrigger(Entitas.IContext<MissionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(MissionMatcher.Integer)
        );
    }

    protected override bool Filter(MissionEntity entity) {
        return entity.hasInteger;
    }

    protected override void Execute(System.Collections.Generic.List<MissionEntity> entities) {
        foreach (var e in entities) {
            var component = e.integer;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.missionAnyIntegerListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyInteger(e, component.value);
                }
            }
        }
    }
}

/// <summary>
/// Same fan-out, passing the UiHandler component's handler field.
/// </summary>
public sealed class MissionAnyUiHandlerEventSystem : Entitas.ReactiveSystem<MissionEntity> {

    readonly Entitas.IGroup<MissionEntity> _listeners;
    readonly System.Collections.Generic.List<MissionEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IMissionAnyUiHandlerListener> _listenerBuffer;

    public MissionAnyUiHandlerEventSystem(Contexts contexts) : base(contexts.mission) {
        _listeners = contexts.mission.GetGroup(MissionMatcher.MissionAnyUiHandlerListener);
        _entityBuffer = new System.Collections.Generic.List<MissionEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IMissionAnyUiHandlerListener>();
    }

    protected override Entitas.ICollector<MissionEntity> GetTrigger(Entitas.IContext<MissionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(MissionMatcher.UiHandler)
        );
    }

    protected override bool Filter(MissionEntity entity) {
        return entity.hasUiHandler;
    }

    protected override void Execute(System.Collections.Generic.List<MissionEntity> entities) {
        foreach (var e in entities) {
            var component = e.uiHandler;
            // GetEntities overwrites the entity buffer, so each pass starts from the group's
            // current members.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.missionAnyUiHandlerListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyUiHandler(e, component.handler);
                }
            }
        }
    }
}

public sealed class MissionGameModeEventSystem : Entitas.ReactiveSystem<MissionEntity> {

    readonly System.Collections.Generic.List<IMissionGameModeListener> _listenerBuffer;

    public MissionGameModeEventSystem(Contexts contexts) : base(contexts.mission) {
        _listenerBuffer = new System.Collections.Generic.List<IMissionGameModeListener>();
    }

    protected override Entitas.ICollector<MissionEntity> GetTrigger(Entitas.IContext<MissionEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(MissionMatcher.GameMode)
        );
    }

    protected override bool Filter(MissionEntity entity) {
        // Entities without a GameMode listener component are dropped, and a GameMode removed
        // before Execute skips the call.
        return entity.hasGameMode && entity.hasMissionGameModeListener;
    }

    protected override void Execute(System.Collections.Generic.List<MissionEntity> entities) {
        foreach (var e in entities) {
            var component = e.gameMode;
            _listenerBuffer.Clear();
            // Copying first keeps the iteration stable if OnGameMode adds or removes listeners on
            // this entity.
            _listenerBuffer.AddRange(e.missionGameModeListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnGameMode(e, component.value);
            }
        }
    }
}
