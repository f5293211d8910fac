/*
 * Holds the IVibrationTimeRemainingListener objects registered on one entity, kept in a list.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class VibrationTimeRemainingListenerComponent : IComponent
{
	public System.Collections.Generic.List<IVibrationTimeRemainingListener> value;
}
