/*
 * Unique flag: at most one sound entity in the context carries it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Sound, Unique]
public sealed class SoundMusicComponent : IComponent {
}
