/*
 * Entitas component holding one integer value, registered in the Game and Meta contexts.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game, Meta]
public sealed class LeagueComponent : IComponent {
    public int value;
}
