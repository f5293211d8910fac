/*
 * Unique UI flag whose presence shows a view blocking user touch input.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ui, Unique]
public sealed class BlockUserTouchComponent : IComponent
{
}
