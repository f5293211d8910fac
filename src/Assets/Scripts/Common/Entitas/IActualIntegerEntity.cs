/*
 * Entity contract for an actual-integer component carrying one int, with has, add, replace and
 * remove.
 */
using UnityEngine;

public interface IActualIntegerEntity {
    ActualIntegerComponent actualInteger { get; }
    bool hasActualInteger { get; }
    void AddActualInteger(int newValue);
    void ReplaceActualInteger(int newValue);
    void RemoveActualInteger();
}
