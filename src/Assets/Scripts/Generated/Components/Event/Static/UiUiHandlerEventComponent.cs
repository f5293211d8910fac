/*
 * Holds the list of IUiUiHandlerListener objects attached to one entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[DontGenerate(false)]
public sealed class UiUiHandlerListenerComponent : IComponent
{
	public System.Collections.Generic.List<IUiUiHandlerListener> value;
}
