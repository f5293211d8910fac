/*
 * Car component holding a reference to another car entity, the one that delivered the hit.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car]
public sealed class HittedByTurboSlamComponent : IComponent
{
	public CarEntity hitter;
}
