/*
 * Computes an ability's next position toward a point on each step, outputs a rotation, and tests
 * whether the point has been reached.
 */
using UnityEngine;

public interface ITrajectory {
    Vector3 EvaluatePosition(Transform transformFrom, AbilityEntity fromAbilityEntity, Vector3 toPosition, float speed, float deltaTime, out Quaternion quaternion);
    bool IsArrivedOnPoint(AbilityEntity ability, Vector3 toPoint);
}
