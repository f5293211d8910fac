/*
 * Holds the list of IUiSiblingIndexListener objects attached to one entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class UiSiblingIndexListenerComponent : IComponent
{
	public System.Collections.Generic.List<IUiSiblingIndexListener> value;
}
