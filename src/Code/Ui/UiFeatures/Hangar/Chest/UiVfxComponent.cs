/*
 * A flag ui component marking vfx entities, which the rewards teardown destroys.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ui]
public sealed class UiVfxComponent : IComponent {
}
