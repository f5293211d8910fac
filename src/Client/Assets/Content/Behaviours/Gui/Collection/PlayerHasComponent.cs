/*
 * Data-free flag component shared by the Car and Card contexts.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Car, Card]
public sealed class PlayerHasComponent : IComponent {
}
