/*
 * UI popup type, indexed so popups can be looked up by type.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ui]
public sealed class PopupComponent : IComponent
{
    [EntityIndex]
    public PopupType type;
}
