/// <summary>
/// Four Entitas reactive systems on the game context turn component changes into listener
/// callbacks. Two fire when the TimeScale component or the TimeValidationRequested flag is removed,
/// and two fire when a TimeValidationStatus or UiHandler component is added. Each system collects
/// matching entities as changes happen and re-checks them in Filter when it executes. It then calls
/// the listeners stored in that entity's own listener component, copied first into a buffer the
/// system reuses.
/// </summary>
public sealed class GameTimeScaleRemovedEventSystem : Entitas.ReactiveSystem<GameEntity> {

    /// <summary>
    /// Scratch list reused across entities and passes. Listeners are copied into it so that a
    /// callback which changes the entity's listener collection does not alter the sequence being
    /// iterated.
    /// </summary>
    readonly System.Collections.Generic.List<IGameTimeScaleRemovedListener> _listenerBuffer;

    public GameTimeScaleRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new System.Collections.Generic.List<IGameTimeScaleRemovedListener>();
    }

    /// <summary>
    /// Collects an entity each time TimeScale is removed from it. The entity stays collected until
    /// the system next executes.
    /// </summary>
    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context,
            Entitas.TriggerOnEventMatcherExtension.Removed(GameMatcher.TimeScale)
        );
    }

    /// <summary>
    /// Runs at execution, not at collection. If TimeScale was added back in the meantime the event
    /// is dropped, and entities without a listener component are skipped so Execute can read it
    /// unchecked.
    /// </summary>
    protected override bool Filter(GameEntity entity) {
        return !entity.hasTimeScale && entity.hasGameTimeScaleRemovedListener;
    }

    /// <summary>
    /// Entities are handled in collected order, and each entity's listeners in the order its
    /// collection yields them.
    /// </summary>
    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (var e in entities) {
            // Clearing first keeps the previous entity's listeners from being called again.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.gameTimeScaleRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeScaleRemoved(e);
            }
        }
    }
}
/// <summary>
/// Same removal pattern for the TimeValidationRequested flag. Filter requires the flag to still be
/// off when the system runs.
/// </summary>
public sealed class GameTimeValidationRequestedRemovedEventSystem : Entitas.ReactiveSystem<GameEntity> {

    readonly System.Collections.Generic.List<IGameTimeValidationRequestedRemovedListener> _listenerBuffer;

    public GameTimeValidationRequestedRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new System.Collections.Generic.List<IGameTimeValidationRequestedRemovedListener>();
    }

    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context,
            Entitas.TriggerOnEventMatcherExtension.Removed(GameMatcher.TimeValidationRequested)
        );
    }

    protected override bool Filter(GameEntity entity) {
        return !entity.isTimeValidationRequested && entity.hasGameTimeValidationRequestedRemovedListener;
    }

    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.gameTimeValidationRequestedRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeValidationRequestedRemoved(e);
            }
        }
    }
}
/// <summary>
/// Fires on additions of TimeValidationStatus and hands its value to each listener of the entity.
/// </summary>
public sealed class GameTimeValidationStatusEventSystem : Entitas.ReactiveSystem<GameEntity> {

    readonly System.Collections.Generic.List<IGameTimeValidationStatusListener> _listenerBuffer;

    public GameTimeValidationStatusEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new System.Collections.Generic.List<IGameTimeValidationStatusListener>();
    }

    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        // Added trigger. In Entitas a replace of the component also passes through the group's add
        // notification, so each replacement is reported again.
        return Entitas.CollectorContextExtension.CreateCollector(
            context,
            Entitas.TriggerOnEventMatcherExtension.Added(GameMatcher.TimeValidationStatus)
        );
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasTimeValidationStatus && entity.hasGameTimeValidationStatusListener;
    }

    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (var e in entities) {
            // Read once per entity, so all of its listeners receive the value from the same
            // component reference.
            var component = e.timeValidationStatus;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.gameTimeValidationStatusListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeValidationStatus(e, component.value);
            }
        }
    }
}
/// <summary>
/// Forwards the handler field of UiHandler to the entity's listeners when that component is added
/// or replaced.
/// </summary>
public sealed class GameUiHandlerEventSystem : Entitas.ReactiveSystem<GameEntity> {

    readonly System.Collections.Generic.List<IGameUiHandlerListener> _listenerBuffer;

    public GameUiHandlerEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new System.Collections.Generic.List<IGameUiHandlerListener>();
    }

    protected override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context,
            Entitas.TriggerOnEventMatcherExtension.Added(GameMatcher.UiHandler)
        );
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasUiHandler && entity.hasGameUiHandlerListener;
    }

    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.uiHandler;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.gameUiHandlerListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnUiHandler(e, component.handler);
            }
        }
    }
}
