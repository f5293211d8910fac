/// <summary>
/// Context attribute that passes the name "Mission" to its Entitas base.
/// </summary>
public sealed class MissionAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

    public MissionAttribute() : base("Mission") {
    }
}
