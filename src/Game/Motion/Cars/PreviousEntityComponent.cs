/*
 * Motion-context link back to the previous motion entity, the reverse of NextEntity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Motion]
public sealed class PreviousEntityComponent : IComponent {
    public MotionEntity value;
}
