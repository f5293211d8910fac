/*
 * Car component carrying a single float value, with no events attached.
 */
using Entitas;

[Car]
public sealed class CarCardsCooldownBoostComponent : IComponent
{
	public float value;
}
