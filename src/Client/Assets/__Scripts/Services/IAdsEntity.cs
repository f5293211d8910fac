/*
 * Entity interface that joins IAdsRequestedEntity and IAdsResultEntity, so both component sets are
 * reachable through one type.
 */
using Entitas;

public interface IAdsEntity : IEntity, IAdsRequestedEntity, IAdsResultEntity {
}
