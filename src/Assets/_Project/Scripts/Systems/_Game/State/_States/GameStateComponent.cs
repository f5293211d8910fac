/*
 * Unique current game state, announced to any listener on change.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game, Unique]
[Event(EventTarget.Any)]
public sealed class GameStateComponent : IComponent {

    public GameState state;
}
