/*
 * Pursuit-context flag component whose generated events notify listeners of any entity's change.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Pursuit]
[Event(EventTarget.Any)]
public sealed class FailedComponent : IComponent {
}
