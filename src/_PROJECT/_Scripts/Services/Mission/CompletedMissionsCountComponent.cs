using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Flag for the single mission entity whose Integer holds the number of completed missions.
/// </summary>
[Mission, Unique]
public sealed class CompletedMissionsCountComponent : IComponent
{
}
