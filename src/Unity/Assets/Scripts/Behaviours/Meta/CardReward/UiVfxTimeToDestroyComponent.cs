/*
 * A component holding a single float, in the Ui context, with generated accessors on UI entities.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Ui]
public sealed class UiVfxTimeToDestroyComponent : IComponent {
    public float value;
}
