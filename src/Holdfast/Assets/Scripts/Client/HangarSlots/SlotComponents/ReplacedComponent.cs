/*
 * Flag component generated for the slot, shell, meta, mission, card and car contexts.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Slot, Shell, Meta, Mission, Card, Car]
public sealed class ReplacedComponent : IComponent
{
}
