/*
 * Lets entities of different contexts be handled as one type by TimeValidationService, which reads
 * their request flag and sets their status.
 */
using Entitas;

public interface ITimeValidationRequester : IEntity, ITimeValidationRequestedEntity, ITimeValidationStatusEntity {
}
