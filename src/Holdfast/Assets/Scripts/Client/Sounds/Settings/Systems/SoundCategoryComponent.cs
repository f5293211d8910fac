/*
 * Category of a sound entity or a sound group: Sound or Music.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Sound]
public sealed class SoundCategoryComponent : IComponent {
    public SoundCategoryType value;
}
