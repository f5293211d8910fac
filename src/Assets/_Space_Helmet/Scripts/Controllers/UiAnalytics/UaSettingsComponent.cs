/*
 * Unique Ua flag component: at most one Ua entity carries it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ua, Unique]
public sealed class UaSettingsComponent : IComponent {
}
