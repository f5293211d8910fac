/*
 * Motion-context link from one motion entity to the next one.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Motion]
public sealed class NextEntityComponent : IComponent {
    public MotionEntity value;
}
