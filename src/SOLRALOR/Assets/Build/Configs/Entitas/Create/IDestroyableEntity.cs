/*
 * Entity interface for entities that can carry the Destroyed flag.
 */
using Entitas;

public interface IDestroyableEntity : IEntity, IDestroyedEntity {
}
