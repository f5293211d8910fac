/*
 * Holds the list of IUiTimeRemainingListener objects attached to one entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class UiTimeRemainingListenerComponent : IComponent
{
	public System.Collections.Generic.List<IUiTimeRemainingListener> value;
}
