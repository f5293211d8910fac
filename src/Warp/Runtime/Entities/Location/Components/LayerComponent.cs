/*
 * Layer definition that gives chunk systems the screen-space mode and the speed ratio.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Location]
public sealed class LayerComponent : IComponent
{
	public LocationLayerDef definition;
}
