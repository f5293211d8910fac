/*
 * UI integer amount passed to the mini bank currency lookup.
 */
using Entitas.CodeGeneration.Attributes;

[Ui]
public sealed class MiniBankDifferenceComponent : Entitas.IComponent
{ 
    public int value;
}
