/*
 * Holds the IVibrationTimeRemainingRemovedListener objects registered on one entity, kept in a
 * list.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class VibrationTimeRemainingRemovedListenerComponent : IComponent
{
	public System.Collections.Generic.List<IVibrationTimeRemainingRemovedListener> value;
}
