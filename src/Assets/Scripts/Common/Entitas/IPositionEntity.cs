/*
 * Entity contract for a position component holding a Vector3, with add, replace and remove.
 */
using UnityEngine;

public interface IPositionEntity {
    PositionComponent position { get; }
    bool hasPosition { get; }
    void AddPosition(Vector3 newValue);
    void ReplacePosition(Vector3 newValue);
    void RemovePosition();
}
