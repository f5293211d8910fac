/*
 * Holds the IUiTimeRemainingRemovedListener objects registered on one entity, kept in a list.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class UiTimeRemainingRemovedListenerComponent : IComponent
{
	public System.Collections.Generic.List<IUiTimeRemainingRemovedListener> value;
}
