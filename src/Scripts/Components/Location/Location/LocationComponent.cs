/*
 * Unique Location-context component holding the LocationType; TearDownLocationSystem destroys
 * every entity that has it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Location]
[Unique]
public sealed class LocationComponent : IComponent {
    
    public LocationType type;
    
}
