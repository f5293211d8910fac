/*
 * Entity interface that combines IEntity with IViewEntity and declares no members of its own.
 */
using Entitas;

public interface IScalableEntity : IEntity, IViewEntity {
}
