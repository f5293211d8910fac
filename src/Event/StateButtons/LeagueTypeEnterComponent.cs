/*
 * Analytics-context Entitas component that carries one LeagueEnterType value per entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Analytics]
public sealed class LeagueTypeEnterComponent : IComponent {
    public LeagueEnterType value;
}
