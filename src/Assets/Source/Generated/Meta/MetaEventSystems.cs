/// <summary>
/// Forwards component changes in the meta context to listener objects. Each reactive system
/// collects entities whose watched component was added, or removed for the Removed variants. It
/// rechecks them in Filter when the batch runs, then calls each registered listener with the entity
/// and the component's current fields. Per-entity systems call only the listeners stored on the
/// changed entity itself. The Any systems call the listeners stored on every entity in a listener
/// group, so one change fans out to all of them. Listeners are copied into a system-owned buffer
/// before the calls, so a callback that edits a listener list does not disturb the loop.
/// </summary>
public sealed class MetaAdsResultEventSystem : Entitas.ReactiveSystem<MetaEntity> {

    /// <summary>
    /// Reused across every Execute call and every entity, so no list is allocated per notification.
    /// Its contents are only meaningful between the Clear and the end of the loop that follows it.
    /// </summary>
    readonly System.Collections.Generic.List<IMetaAdsResultListener> _listenerBuffer;

    public MetaAdsResultEventSystem(Contexts contexts) : base(contexts.meta) {
        _listenerBuffer = new System.Collections.Generic.List<IMetaAdsResultListener>();
    }

    /// <summary>
    /// Entities are gathered when AdsResult is added and held until the next Execute. An entity
    /// changed several times before then is delivered once, with whatever value it holds at that
    /// point.
    /// </summary>
    protected override Entitas.ICollector<MetaEntity> GetTrigger(Entitas.IContext<MetaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(MetaMatcher.AdsResult)
        );
    }

    /// <summary>
    /// Runs at Execute time, not when the change happened. An entity whose AdsResult was removed
    /// again, or that carries no listener component, is dropped from the batch. Both checks are
    /// needed because Execute reads both components without guards.
    /// </summary>
    protected override bool Filter(MetaEntity entity) {
        return entity.hasAdsResult && entity.hasMetaAdsResultListener;
    }

    protected override void Execute(System.Collections.Generic.List<MetaEntity> entities) {
        foreach (var e in entities) {
            // Read once per entity, so every listener of this entity receives the same value.
            var component = e.adsResult;
            // Without this Clear the buffer would still hold the previous entity's listeners. With
            // two listeners on the first entity and one on the second, the second pass would make
            // three calls instead of one.
            _listenerBuffer.Clear();
            // The loop walks this copy rather than the component's own list. A listener that
            // registers or unregisters itself on this entity during OnAdsResult therefore changes
            // the component's list, not the sequence being iterated.
            _listenerBuffer.AddRange(e.metaAdsResultListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnAdsResult(e, component.value);
            }
        }
    }
}

/// <summary>
/// Listeners here live on separate entities found through a group. Every one of them hears about
/// every entity whose ActualInteger was added.
/// </summary>
public sealed class MetaAnyActualIntegerEventSystem : Entitas.ReactiveSystem<MetaEntity> {

    /// <summary>
    /// Live group of all entities carrying the any-listener component. The context keeps it
    /// current, so entities that gain or lose that component between runs are picked up without
    /// re-registration.
    /// </summary>
    readonly Entitas.IGroup<MetaEntity> _listeners;
    /// <summary>
    /// Target list for GetEntities, reused so that copying the group's members does not allocate on
    /// each pass.
    /// </summary>
    readonly System.Collections.Generic.List<MetaEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IMetaAnyActualIntegerListener> _listenerBuffer;

    public MetaAnyActualIntegerEventSystem(Contexts contexts) : base(contexts.meta) {
        _listeners = contexts.meta.GetGroup(MetaMatcher.MetaAnyActualIntegerListener);
        _entityBuffer = new System.Collections.Generic.List<MetaEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IMetaAnyActualIntegerListener>();
    }

    protected override Entitas.ICollector<MetaEntity> GetTrigger(Entitas.IContext<MetaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(MetaMatcher.ActualInteger)
        );
    }

    /// <summary>
    /// The changed entity itself needs no listener component, since the listeners sit on other
    /// entities. Only the presence of ActualInteger at Execute time matters.
    /// </summary>
    protected override bool Filter(MetaEntity entity) {
        return entity.hasActualInteger;
    }

    protected override void Execute(System.Collections.Generic.List<MetaEntity> entities) {
        foreach (var e in entities) {
            var component = e.actualInteger;
            // The group is copied into the entity buffer again for each changed entity. A listener
            // entity added or removed by one callback is therefore seen when the next changed
            // entity is processed. With 3 changed entities and 2 listener entities holding 1
            // listener each, OnAnyActualInteger is called 6 times.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // A listener entity may also be the changed entity itself; its own listeners are
                // then called like any other.
                _listenerBuffer.AddRange(listenerEntity.metaAnyActualIntegerListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyActualInteger(e, component.value);
                }
            }
        }
    }
}

/// <summary>
/// Reacts to the same Integer additions as MetaIntegerEventSystem but through its own collector.
/// Each system receives every change independently, and the order of their callbacks follows the
/// order in which the systems run.
/// </summary>
public sealed class MetaAnyIntegerEventSystem : Entitas.ReactiveSystem<MetaEntity> {

    readonly Entitas.IGroup<MetaEntity> _listeners;
    readonly System.Collections.Generic.List<MetaEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IMetaAnyIntegerListener> _listenerBuffer;

    public MetaAnyIntegerEventSystem(Contexts contexts) : base(contexts.meta) {
        _listeners = contexts.meta.GetGroup(MetaMatcher.MetaAnyIntegerListener);
        _entityBuffer = new System.Collections.Generic.List<MetaEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IMetaAnyIntegerListener>();
    }

    protected override Entitas.ICollector<MetaEntity> GetTrigger(Entitas.IContext<MetaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(MetaMatcher.Integer)
        );
    }

    protected override bool Filter(MetaEntity entity) {
        return entity.hasInteger;
    }

    protected override void Execute(System.Collections.Generic.List<MetaEntity> entities) {
        foreach (var e in entities) {
            var component = e.integer;
            // When the group is empty, the outer loop still runs, but no listener is called and
            // the collected entities are simply consumed.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.metaAnyIntegerListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyInteger(e, component.value);
                }
            }
        }
    }
}

/// <summary>
/// The same fan-out as the other Any systems. The argument passed on is the UiHandler component's
/// handler field rather than a value field.
/// </summary>
public sealed class MetaAnyUiHandlerEventSystem : Entitas.ReactiveSystem<MetaEntity> {

    readonly Entitas.IGroup<MetaEntity> _listeners;
    readonly System.Collections.Generic.List<MetaEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IMetaAnyUiHandlerListener> _listenerBuffer;

    public MetaAnyUiHandlerEventSystem(Contexts contexts) : base(contexts.meta) {
        _listeners = contexts.meta.GetGroup(MetaMatcher.MetaAnyUiHandlerListener);
        _entityBuffer = new System.Collections.Generic.List<MetaEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IMetaAnyUiHandlerListener>();
    }

    protected override Entitas.ICollector<MetaEntity> GetTrigger(Entitas.IContext<MetaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(MetaMatcher.UiHandler)
        );
    }

    protected override bool Filter(MetaEntity entity) {
        return entity.hasUiHandler;
    }

    protected override void Execute(System.Collections.Generic.List<MetaEntity> entities) {
        foreach (var e in entities) {
            // Captured before the group loop, so every listener entity sees the same handler for
            // this changed entity.
            var component = e.uiHandler;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.metaAnyUiHandlerListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAnyUiHandler(e, component.handler);
                }
            }
        }
    }
}

/// <summary>
/// Per-entity counterpart of MetaAnyIntegerEventSystem: only the changed entity's own listener list
/// is called.
/// </summary>
public sealed class MetaIntegerEventSystem : Entitas.ReactiveSystem<MetaEntity> {

    readonly System.Collections.Generic.List<IMetaIntegerListener> _listenerBuffer;

    public MetaIntegerEventSystem(Contexts contexts) : base(contexts.meta) {
        _listenerBuffer = new System.Collections.Generic.List<IMetaIntegerListener>();
    }

    protected override Entitas.ICollector<MetaEntity> GetTrigger(Entitas.IContext<MetaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(MetaMatcher.Integer)
        );
    }

    protected override bool Filter(MetaEntity entity) {
        // An entity that gained Integer but had no listener component by Execute time is skipped.
        // Listeners registered only after the change never hear about it.
        return entity.hasInteger && entity.hasMetaIntegerListener;
    }

    protected override void Execute(System.Collections.Generic.List<MetaEntity> entities) {
        foreach (var e in entities) {
            var component = e.integer;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.metaIntegerListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnInteger(e, component.value);
            }
        }
    }
}

/// <summary>
/// New is a flag with no data, so listeners receive only the entity.
/// </summary>
public sealed class MetaNewEventSystem : Entitas.ReactiveSystem<MetaEntity> {

    readonly System.Collections.Generic.List<IMetaNewListener> _listenerBuffer;

    public MetaNewEventSystem(Contexts contexts) : base(contexts.meta) {
        _listenerBuffer = new System.Collections.Generic.List<IMetaNewListener>();
    }

    protected override Entitas.ICollector<MetaEntity> GetTrigger(Entitas.IContext<MetaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(MetaMatcher.New)
        );
    }

    protected override bool Filter(MetaEntity entity) {
        // isNew is checked again here. A flag that was set and then cleared before this system ran
        // would otherwise fire OnNew for an entity that is no longer new.
        return entity.isNew && entity.hasMetaNewListener;
    }

    protected override void Execute(System.Collections.Generic.List<MetaEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.metaNewListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnNew(e);
            }
        }
    }
}

/// <summary>
/// Fires when the New flag is cleared rather than set.
/// </summary>
public sealed class MetaNewRemovedEventSystem : Entitas.ReactiveSystem<MetaEntity> {

    readonly System.Collections.Generic.List<IMetaNewRemovedListener> _listenerBuffer;

    public MetaNewRemovedEventSystem(Contexts contexts) : base(contexts.meta) {
        _listenerBuffer = new System.Collections.Generic.List<IMetaNewRemovedListener>();
    }

    protected override Entitas.ICollector<MetaEntity> GetTrigger(Entitas.IContext<MetaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Removed(MetaMatcher.New)
        );
    }

    protected override bool Filter(MetaEntity entity) {
        // Negated check: if New is set again before Execute, the removal counts as undone and no
        // listener is called.
        return !entity.isNew && entity.hasMetaNewRemovedListener;
    }

    protected override void Execute(System.Collections.Generic.List<MetaEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.metaNewRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnNewRemoved(e);
            }
        }
    }
}

public sealed class MetaParentEventSystem : Entitas.ReactiveSystem<MetaEntity> {

    readonly System.Collections.Generic.List<IMetaParentListener> _listenerBuffer;

    public MetaParentEventSystem(Contexts contexts) : base(contexts.meta) {
        _listenerBuffer = new System.Collections.Generic.List<IMetaParentListener>();
    }

    protected override Entitas.ICollector<MetaEntity> GetTrigger(Entitas.IContext<MetaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(MetaMatcher.Parent)
        );
    }

    protected override bool Filter(MetaEntity entity) {
        return entity.hasParent && entity.hasMetaParentListener;
    }

    protected override void Execute(System.Collections.Generic.List<MetaEntity> entities) {
        foreach (var e in entities) {
            // Both the value and worldPositionStays come from this one component instance, so
            // listeners get a consistent pair.
            var component = e.parent;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.metaParentListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnParent(e, component.value, component.worldPositionStays);
            }
        }
    }
}

public sealed class MetaSiblingIndexEventSystem : Entitas.ReactiveSystem<MetaEntity> {

    readonly System.Collections.Generic.List<IMetaSiblingIndexListener> _listenerBuffer;

    public MetaSiblingIndexEventSystem(Contexts contexts) : base(contexts.meta) {
        _listenerBuffer = new System.Collections.Generic.List<IMetaSiblingIndexListener>();
    }

    protected override Entitas.ICollector<MetaEntity> GetTrigger(Entitas.IContext<MetaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(MetaMatcher.SiblingIndex)
        );
    }

    /// <summary>
    /// An entity whose SiblingIndex was removed before the batch ran is skipped, since
    /// e.siblingIndex would otherwise be read while absent.
    /// </summary>
    protected override bool Filter(MetaEntity entity) {
        return entity.hasSiblingIndex && entity.hasMetaSiblingIndexListener;
    }

    protected override void Execute(System.Collections.Generic.List<MetaEntity> entities) {
        foreach (var e in entities) {
            var component = e.siblingIndex;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.metaSiblingIndexListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnSiblingIndex(e, component.value);
            }
        }
    }
}

public sealed class MetaTimeRemainingEventSystem : Entitas.ReactiveSystem<MetaEntity> {

    readonly System.Collections.Generic.List<IMetaTimeRemainingListener> _listenerBuffer;

    public MetaTimeRemainingEventSystem(Contexts contexts) : base(contexts.meta) {
        _listenerBuffer = new System.Collections.Generic.List<IMetaTimeRemainingListener>();
    }

    protected override Entitas.ICollector<MetaEntity> GetTrigger(Entitas.IContext<MetaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(MetaMatcher.TimeRemaining)
        );
    }

    protected override bool Filter(MetaEntity entity) {
        return entity.hasTimeRemaining && entity.hasMetaTimeRemainingListener;
    }

    protected override void Execute(System.Collections.Generic.List<MetaEntity> entities) {
        foreach (var e in entities) {
            var component = e.timeRemaining;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.metaTimeRemainingListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeRemaining(e, component.value);
            }
        }
    }
}

/// <summary>
/// The removal variant of the TimeRemaining system.
/// </summary>
public sealed class MetaTimeRemainingRemovedEventSystem : Entitas.ReactiveSystem<MetaEntity> {

    readonly System.Collections.Generic.List<IMetaTimeRemainingRemovedListener> _listenerBuffer;

    public MetaTimeRemainingRemovedEventSystem(Contexts contexts) : base(contexts.meta) {
        _listenerBuffer = new System.Collections.Generic.List<IMetaTimeRemainingRemovedListener>();
    }

    protected override Entitas.ICollector<MetaEntity> GetTrigger(Entitas.IContext<MetaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Removed(MetaMatcher.TimeRemaining)
        );
    }

    protected override bool Filter(MetaEntity entity) {
        // Listeners get only the entity because, by this check, TimeRemaining is already gone and
        // has no value left to pass.
        return !entity.hasTimeRemaining && entity.hasMetaTimeRemainingRemovedListener;
    }

    protected override void Execute(System.Collections.Generic.List<MetaEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.metaTimeRemainingRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeRemainingRemoved(e);
            }
        }
    }
}

/// <summary>
/// Watches the TimeValidationRequested flag being cleared. If the flag is set again before Execute,
/// the Filter drops the entity.
/// </summary>
public sealed class MetaTimeValidationRequestedRemovedEventSystem : Entitas.ReactiveSystem<MetaEntity> {

    readonly System.Collections.Generic.List<IMetaTimeValidationRequestedRemovedListener> _listenerBuffer;

    public MetaTimeValidationRequestedRemovedEventSystem(Contexts contexts) : base(contexts.meta) {
        _listenerBuffer = new System.Collections.Generic.List<IMetaTimeValidationRequestedRemovedListener>();
    }

    protected override Entitas.ICollector<MetaEntity> GetTrigger(Entitas.IContext<MetaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Removed(MetaMatcher.TimeValidationRequested)
        );
    }

    protected override bool Filter(MetaEntity entity) {
        return !entity.isTimeValidationRequested && entity.hasMetaTimeValidationRequestedRemovedListener;
    }

    protected override void Execute(System.Collections.Generic.List<MetaEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.metaTimeValidationRequestedRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeValidationRequestedRemoved(e);
            }
        }
    }
}

public sealed class MetaTimeValidationStatusEventSystem : Entitas.ReactiveSystem<MetaEntity> {

    readonly System.Collections.Generic.List<IMetaTimeValidationStatusListener> _listenerBuffer;

    public MetaTimeValidationStatusEventSystem(Contexts contexts) : base(contexts.meta) {
        _listenerBuffer = new System.Collections.Generic.List<IMetaTimeValidationStatusListener>();
    }

    protected override Entitas.ICollector<MetaEntity> GetTrigger(Entitas.IContext<MetaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(MetaMatcher.TimeValidationStatus)
        );
    }

    protected override bool Filter(MetaEntity entity) {
        return entity.hasTimeValidationStatus && entity.hasMetaTimeValidationStatusListener;
    }

    /// <summary>
    /// Entities are processed in the order the collector hands them over, and each entity's
    /// listeners are called in their list order.
    /// </summary>
    protected override void Execute(System.Collections.Generic.List<MetaEntity> entities) {
        foreach (var e in entities) {
            var component = e.timeValidationStatus;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.metaTimeValidationStatusListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimeValidationStatus(e, component.value);
            }
        }
    }
}

/// <summary>
/// Shares its trigger with MetaAnyUiHandlerEventSystem. A single UiHandler addition can reach both
/// the entity's own listeners and every any-listener.
/// </summary>
public sealed class MetaUiHandlerEventSystem : Entitas.ReactiveSystem<MetaEntity> {

    readonly System.Collections.Generic.List<IMetaUiHandlerListener> _listenerBuffer;

    public MetaUiHandlerEventSystem(Contexts contexts) : base(contexts.meta) {
        _listenerBuffer = new System.Collections.Generic.List<IMetaUiHandlerListener>();
    }

    protected override Entitas.ICollector<MetaEntity> GetTrigger(Entitas.IContext<MetaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(MetaMatcher.UiHandler)
        );
    }

    protected override bool Filter(MetaEntity entity) {
        // Both components must be present. OnUiHandler is passed the handler field, read once per
        // entity.
        return entity.hasUiHandler && entity.hasMetaUiHandlerListener;
    }

    protected override void Execute(System.Collections.Generic.List<MetaEntity> entities) {
        foreach (var e in entities) {
            var component = e.uiHandler;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.metaUiHandlerListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnUiHandler(e, component.handler);
            }
        }
    }
}
