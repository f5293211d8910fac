/*
 * Entity interface for entities that can carry the TimeScale component.
 */
using Entitas;

public interface ITimeScaleTarget : IEntity, ITimeScaleEntity {
}
