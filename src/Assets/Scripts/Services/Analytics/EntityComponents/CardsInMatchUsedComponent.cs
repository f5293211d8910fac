/*
 * Unique Stats component holding an integer count of cards used.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Stats, Unique]
public sealed class CardsInMatchUsedComponent : IComponent {
    public int value;
}
