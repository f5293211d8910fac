/*
 * Flag component marking a harpoon ability entity as dragging.
 */
using Entitas;

[Ability]
public sealed class HarpoonDraggingComponent : IComponent
{
}
