/// <summary>
/// Marks component classes as members of the Entitas context named Location.
/// </summary>
public sealed class LocationAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

    public LocationAttribute()
        : base("Location")
    {
    }
}
