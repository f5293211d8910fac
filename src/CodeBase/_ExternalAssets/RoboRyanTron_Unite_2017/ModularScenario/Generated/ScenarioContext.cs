/*
 * Holds Scenario entities and treats ScenarioDef and Timeline as single-entity components. Each
 * lives on its own entity, found through a group for that component, and has Set, Replace and
 * Remove helpers that create, update or destroy that entity.
 */
using System.Collections.Generic;

public sealed class ScenarioContext : Entitas.Context<ScenarioEntity> {

    /// <summary>
    /// Zero is the first creation index, SafeAERC tracks which owners retain each entity, and the
    /// factory makes plain ScenarioEntity instances.
    /// </summary>
    public ScenarioContext()
        : base(
            ScenarioComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo("Scenario", ScenarioComponentsLookup.componentNames, ScenarioComponentsLookup.componentTypes),
            (entity) => new Entitas.SafeAERC(entity),
            () => new ScenarioEntity()
        ) {
    }

    /// <summary>
    /// GetSingleEntity returns null for an empty group and throws when the group holds more than
    /// one entity.
    /// </summary>
    public ScenarioEntity scenarioDefEntity { get { return GetGroup(ScenarioMatcher.ScenarioDef).GetSingleEntity(); } }
    /// <summary>
    /// Throws a null reference when no ScenarioDef entity exists, so check hasScenarioDef first.
    /// </summary>
    public ScenarioDefComponent scenarioDef { get { return scenarioDefEntity.scenarioDef; } }
    public bool hasScenarioDef { get { return scenarioDefEntity != null; } }

    /// <summary>
    /// Always creates a new entity, so a second call throws the EntitasException below.
    /// </summary>
    public ScenarioEntity SetScenarioDef(ScenarioDef newValue) {
        if (hasScenarioDef) {
            throw new Entitas.EntitasException("Could not set ScenarioDef!\n" + this + " already has an entity with ScenarioDefComponent!",
                "You should check if the context already has a scenarioDefEntity before setting it or use context.ReplaceScenarioDef().");
        }
        var entity = CreateEntity();
        entity.AddScenarioDef(newValue);
        return entity;
    }

    /// <summary>
    /// Creates the entity on first use and updates the existing one after that.
    /// </summary>
    public void ReplaceScenarioDef(ScenarioDef newValue) {
        var entity = scenarioDefEntity;
        if (entity == null) {
            entity = SetScenarioDef(newValue);
        } else {
            entity.ReplaceScenarioDef(newValue);
        }
    }

    public void RemoveScenarioDef() {
        // Destroys the whole entity, not just the component, and fails when none exists.
        scenarioDefEntity.Destroy();
    }

    /// <summary>
    /// Timeline follows the same single-entity pattern and holds a list of scenario actions.
    /// </summary>
    public ScenarioEntity timelineEntity { get { return GetGroup(ScenarioMatcher.Timeline).GetSingleEntity(); } }
    public TimelineComponent timeline { get { return timelineEntity.timeline; } }
    public bool hasTimeline { get { return timelineEntity != null; } }

    public ScenarioEntity SetTimeline(List<IScenarioAction> newActions) {
        if (hasTimeline) {
            throw new Entitas.EntitasException("Could not set Timeline!\n" + this + " already has an entity with TimelineComponent!",
                "You should check if the context already has a timelineEntity before setting it or use context.ReplaceTimeline().");
        }
        var entity = CreateEntity();
        entity.AddTimeline(newActions);
        return entity;
    }

    public void ReplaceTimeline(List<IScenarioAction> newActions) {
        var entity = timelineEntity;
        if (entity == null) {
            entity = SetTimeline(newActions);
        } else {
            entity.ReplaceTimeline(newActions);
        }
    }

    public void RemoveTimeline() {
        timelineEntity.Destroy();
    }
}
