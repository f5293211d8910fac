/*
 * Field-less flag component in the Sound context that marks a sound entity as playing.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Sound]
public sealed class SoundPlayingComponent : IComponent {
}
