/*
 * Flag component in the car context, carrying no data.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car]
public sealed class CulledComponent : IComponent {
}
