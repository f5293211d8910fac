/*
 * Entitas components in which each class keeps the subscriber list for one scenario listener
 * interface. Every class is marked DontGenerate, which excludes it from Entitas code generation.
 * No value field has an initializer, so each list is null until the code that adds the component
 * supplies one.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class ScenarioAbilityTargetListenerComponent : IComponent {
    public List<IScenarioAbilityTargetListener> value;
}

[DontGenerate(false)]
public sealed class ScenarioAnyFinishedListenerComponent : IComponent {
    public List<IScenarioAnyFinishedListener> value;
}

[DontGenerate(false)]
public sealed class ScenarioAnyTargetListenerComponent : IComponent {
    public List<IScenarioAnyTargetListener> value;
}

/// <summary>
/// Kept separate from ScenarioAnyTargetListenerComponent, so an entity may hold either subscriber
/// list, both, or neither.
/// </summary>
[DontGenerate(false)]
public sealed class ScenarioAnyTargetRemovedListenerComponent : IComponent {
    public List<IScenarioAnyTargetRemovedListener> value;
}

[DontGenerate(false)]
public sealed class ScenarioTimeRemainingListenerComponent : IComponent {
    public List<IScenarioTimeRemainingListener> value;
}

/// <summary>
/// Paired by name with ScenarioTimeRemainingListenerComponent, but its list has a different element
/// type.
/// </summary>
[DontGenerate(false)]
public sealed class ScenarioTimeRemainingRemovedListenerComponent : IComponent {
    public List<IScenarioTimeRemainingRemovedListener> value;
}
