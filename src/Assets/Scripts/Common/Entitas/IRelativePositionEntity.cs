/*
 * Entity contract for a relative-position component holding a Vector3, managed through add,
 * replace and remove.
 */
using UnityEngine;

public interface IRelativePositionEntity {
    RelativePositionComponent relativePosition { get; }
    bool hasRelativePosition { get; }
    void AddRelativePosition(Vector3 newValue);
    void ReplaceRelativePosition(Vector3 newValue);
    void RemoveRelativePosition();
}
