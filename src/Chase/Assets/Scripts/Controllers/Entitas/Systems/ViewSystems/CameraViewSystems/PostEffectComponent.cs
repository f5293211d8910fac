/*
 * Unique Camera flag: at most one camera entity carries it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Camera, Unique]
public sealed class PostEffectComponent : IComponent {
}
