/*
 * Shell entity reference; cards whose shell loses Shell are destroyed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

/// Owner shell;
[Card, Ui, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
public sealed class ShellHandlerComponent : IComponent {
  public ShellEntity handler;
}
