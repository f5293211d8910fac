/*
 * Combines the Entitas IEntity with parent and view contracts, so one type can be handled as a
 * parentable view entity.
 */
using Entitas;

public interface IParentableEntity : IEntity, IParentEntity, IViewEntity {
}
