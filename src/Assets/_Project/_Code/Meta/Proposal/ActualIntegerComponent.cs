using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Shared by three contexts. Event(Any) notifies listeners for changes on any entity holding the
/// value.
/// </summary>
[Proposal, Meta, Ua]
[Event(EventTarget.Any)]
public sealed class ActualIntegerComponent : IComponent
{
    public int value;
}
