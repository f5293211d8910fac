/*
 * Unique ui value giving the shop type the screen starts on.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ui, Unique]
public sealed class ShopScreenTypeComponent : IComponent
{
    public ShopType value;
}
