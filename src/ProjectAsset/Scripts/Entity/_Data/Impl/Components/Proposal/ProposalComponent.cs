/*
 * Tags a proposal entity with its Type; the EntityIndex attribute generates lookup of proposals by
 * Type.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Proposal]
public sealed class ProposalComponent : IComponent {
    [EntityIndex]
    public Type value;
    
    public enum Type {
        PursuitStars
    }
}
