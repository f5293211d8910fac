/*
 * Declares the Ability context attribute, passing the context name "Ability" to the Entitas
 * ContextAttribute base.
 */
using Entitas;
using Entitas.Unity;
using Entitas.CodeGeneration.Attributes;

public sealed class AbilityAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute
{
    public AbilityAttribute() : base("Ability")
    {
    }
}
