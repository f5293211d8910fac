/// <summary>
/// Four reactive systems on the location context report component additions to listeners. Three
/// follow the per-entity pattern: when Parent, Position or the Trigger flag is added, Filter keeps
/// entities that still have it and carry their own listener component, and those listeners are
/// called. The Place system broadcasts instead. Each entity given a Place is reported to every
/// entity in the group holding an any-place listener, whether or not the placed entity has
/// listeners itself. Listener lists are copied into reused buffers before callbacks run.
/// </summary>
public sealed class LocationAnyPlaceEventSystem : Entitas.ReactiveSystem<LocationEntity> {

    /// <summary>
    /// Live group of all entities carrying an any-place listener component. The context keeps it
    /// current, so listener entities created later are included on the next execution.
    /// </summary>
    readonly Entitas.IGroup<LocationEntity> _listeners;
    /// <summary>
    /// Target for the group snapshot, reused each pass. Callbacks that add or remove listener
    /// entities therefore do not change the sequence being walked.
    /// </summary>
    readonly System.Collections.Generic.List<LocationEntity> _entityBuffer;
    readonly System.Collections.Generic.List<ILocationAnyPlaceListener> _listenerBuffer;

    public LocationAnyPlaceEventSystem(Contexts contexts) : base(contexts.location) {
        _listeners = contexts.location.GetGroup(LocationMatcher.LocationAnyPlaceListener);
        _entityBuffer = new System.Collections.Generic.List<LocationEntity>();
        _listenerBuffer = new System.Collections.Generic.List<ILocationAnyPlaceListener>();
    }

    protected override Entitas.ICollector<LocationEntity> GetTrigger(Entitas.IContext<LocationEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context,
            Entitas.TriggerOnEventMatcherExtension.Added(LocationMatcher.Place)
        );
    }

    /// <summary>
    /// No listener check here, because the listeners live on other entities. Only the presence of
    /// Place at execution matters.
    /// </summary>
    protected override bool Filter(LocationEntity entity) {
        return entity.hasPlace;
    }

    protected override void Execute(System.Collections.Generic.List<LocationEntity> entities) {
        foreach (var e in entities) {
            var component = e.place;
            // The snapshot is refilled for each placed entity. Calls equal placed entities times
            // listeners: 2 placed entities and 3 listener entities with one listener each give 6
            // OnAnyPlace calls.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.locationAnyPlaceListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyPlace(e, component.value);
                }
            }
        }
    }
}
public sealed class LocationParentEventSystem : Entitas.ReactiveSystem<LocationEntity> {

    readonly System.Collections.Generic.List<ILocationParentListener> _listenerBuffer;

    public LocationParentEventSystem(Contexts contexts) : base(contexts.location) {
        _listenerBuffer = new System.Collections.Generic.List<ILocationParentListener>();
    }

    protected override Entitas.ICollector<LocationEntity> GetTrigger(Entitas.IContext<LocationEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context,
            Entitas.TriggerOnEventMatcherExtension.Added(LocationMatcher.Parent)
        );
    }

    protected override bool Filter(LocationEntity entity) {
        return entity.hasParent && entity.hasLocationParentListener;
    }

    protected override void Execute(System.Collections.Generic.List<LocationEntity> entities) {
        foreach (var e in entities) {
            // Value and worldPositionStays are read from the same component, so listeners get a
            // consistent pair.
            var component = e.parent;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.locationParentListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnParent(e, component.value, component.worldPositionStays);
            }
        }
    }
}
public sealed class LocationPositionEventSystem : Entitas.ReactiveSystem<LocationEntity> {

    readonly System.Collections.Generic.List<ILocationPositionListener> _listenerBuffer;

    public LocationPositionEventSystem(Contexts contexts) : base(contexts.location) {
        _listenerBuffer = new System.Collections.Generic.List<ILocationPositionListener>();
    }

    protected override Entitas.ICollector<LocationEntity> GetTrigger(Entitas.IContext<LocationEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context,
            Entitas.TriggerOnEventMatcherExtension.Added(LocationMatcher.Position)
        );
    }

    protected override bool Filter(LocationEntity entity) {
        return entity.hasPosition && entity.hasLocationPositionListener;
    }

    protected override void Execute(System.Collections.Generic.List<LocationEntity> entities) {
        foreach (var e in entities) {
            var component = e.position;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.locationPositionListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnPosition(e, component.value);
            }
        }
    }
}
/// <summary>
/// Trigger is a flag, so it is reported only when set. Filter uses isTrigger and the callback
/// carries no value.
/// </summary>
public sealed class LocationTriggerEventSystem : Entitas.ReactiveSystem<LocationEntity> {

    readonly System.Collections.Generic.List<ILocationTriggerListener> _listenerBuffer;

    public LocationTriggerEventSystem(Contexts contexts) : base(contexts.location) {
        _listenerBuffer = new System.Collections.Generic.List<ILocationTriggerListener>();
    }

    protected override Entitas.ICollector<LocationEntity> GetTrigger(Entitas.IContext<LocationEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context,
            Entitas.TriggerOnEventMatcherExtension.Added(LocationMatcher.Trigger)
        );
    }

    protected override bool Filter(LocationEntity entity) {
        return entity.isTrigger && entity.hasLocationTriggerListener;
    }

    protected override void Execute(System.Collections.Generic.List<LocationEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.locationTriggerListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTrigger(e);
            }
        }
    }
}
