/*
 * Unique state queued to apply once its entity's TimeRemaining runs out.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game, Unique]
public sealed class DelayedStateComponent : IComponent {

    public GameState value;
}
