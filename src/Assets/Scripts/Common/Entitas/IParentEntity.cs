/*
 * Entity contract for a parent component that pairs a Unity Transform with a world-position-stays
 * flag, both supplied together on add and replace.
 */
using UnityEngine;

public interface IParentEntity {
    ParentComponent parent { get; }
    bool hasParent { get; }
    void AddParent(Transform newValue, bool newWorldPositionStays);
    void ReplaceParent(Transform newValue, bool newWorldPositionStays);
    void RemoveParent();
}
