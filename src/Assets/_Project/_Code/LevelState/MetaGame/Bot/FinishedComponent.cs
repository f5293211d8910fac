/*
 * Field-less flag component in four contexts; any-target listeners are notified when it is set.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car, Pursuit, Game, Scenario]
[Event(EventTarget.Any)]
public sealed class FinishedComponent : IComponent
{
}
