/*
 * Interface combining IEntity with IActiveEntity, adding no members.
 */
using Entitas;

public interface IActivatableEntity : IEntity, IActiveEntity {
}
