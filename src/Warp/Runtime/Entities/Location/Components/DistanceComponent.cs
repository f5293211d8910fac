/*
 * Fraction across the camera view that FlagTriggerCheckCarSystem tests each flag against.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Location]
public sealed class DistanceComponent : IComponent
{
	public float value;
}
