/*
 * Combines the Entitas IEntity with position and view contracts for entities handled through both.
 */
using Entitas;

public interface IPositionableEntity : IEntity, IPositionEntity, IViewEntity {
}
