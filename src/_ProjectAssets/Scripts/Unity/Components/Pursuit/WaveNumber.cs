/*
 * One-based wave index shared by the pursuit and car contexts, with a generated any-target event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Pursuit, Car, Event(EventTarget.Any)]
public sealed class WaveNumberComponent : IComponent
{
    public int value;
}
