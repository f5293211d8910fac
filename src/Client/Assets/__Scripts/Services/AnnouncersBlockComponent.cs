/*
 * Unique Ui flag: at most one Ui entity carries it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ui, Unique]
public sealed class AnnouncersBlockComponent : IComponent {
}
