/*
 * Holds the list of IWheelListener objects attached to one entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class WheelListenerComponent : IComponent
{
	public System.Collections.Generic.List<IWheelListener> value;
}
