/*
 * Entitas component in the Analytics context whose only data is an event name.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Analytics]
public sealed class DelayedEventComponent : IComponent {
    public string name;
}
