/*
 * Entity contract for a point-target component holding a Vector3, with add, replace and remove.
 */
using UnityEngine;

public interface IPointTargetEntity {
    PointTargetComponent pointTarget { get; }
    bool hasPointTarget { get; }
    void AddPointTarget(Vector3 newValue);
    void ReplacePointTarget(Vector3 newValue);
    void RemovePointTarget();
}
