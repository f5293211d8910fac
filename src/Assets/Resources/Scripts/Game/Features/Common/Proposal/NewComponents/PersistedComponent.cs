/*
 * Empty flag component for the Proposal context; Entitas code generation turns it into a
 * true/false property on those entities.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Proposal]
public sealed class PersistedComponent : IComponent { }
