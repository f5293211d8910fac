/// <summary>
/// Marks component classes as belonging to the Entitas context named League.
/// </summary>
public sealed class LeagueAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute { 
    public LeagueAttribute() : base("League") { }
}
