/*
 * Flag marking a sound entity as a category group, one group per SoundCategoryType.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Sound]
public sealed class SoundGroupComponent : IComponent {
}
