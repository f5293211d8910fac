/*
 * Scenario flag that TurboFinishAwaitSystem uses to find scenarios waiting for a turbo ability to
 * finish.
 */
using Entitas;

[Scenario]
public sealed class TurboFinishAwaitComponent : IComponent { }
