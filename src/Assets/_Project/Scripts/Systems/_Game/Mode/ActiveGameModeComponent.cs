/*
 * Unique game component holding the mode currently being played.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game, Unique]
public sealed class ActiveGameModeComponent : IComponent {

    public GameMode value;
}
