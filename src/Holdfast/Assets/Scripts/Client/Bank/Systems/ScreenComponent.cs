/*
 * Unique ui component naming a ScreenType; only one ui entity may hold it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ui, Unique]
public sealed class ScreenComponent : IComponent {
    public ScreenType type;
}
