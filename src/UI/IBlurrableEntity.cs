/*
 * Combines the blur, blur order, destroyed and parent entity interfaces into one entity type.
 */
using Entitas;

public interface IBlurrableEntity : IEntity, IBlurEntity, IBlurOrderEntity, IDestroyedEntity, IParentEntity {
}
