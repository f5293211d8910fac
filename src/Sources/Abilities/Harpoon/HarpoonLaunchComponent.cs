/*
 * Flag component marking a harpoon ability entity as launching.
 */
using Entitas;

[Ability]
public sealed class HarpoonLaunchComponent : IComponent
{
}
