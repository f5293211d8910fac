using UnityEngine;

/// <summary>
/// Accessors to test, add, replace or remove a target component that references a car entity.
/// </summary>
public interface ITargetEntity {
    TargetComponent target { get; }
    bool hasTarget { get; }
    void AddTarget(CarEntity newValue);
    void ReplaceTarget(CarEntity newValue);
    void RemoveTarget();
}
