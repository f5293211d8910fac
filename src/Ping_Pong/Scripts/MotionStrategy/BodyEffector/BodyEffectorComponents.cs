/*
 * Motion-context component attaching an IBodyEffector strategy object to an entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
 
[Motion]
public sealed class BodyEffectorComponent : IComponent {
    public IBodyEffector value;
}
