/*
 * Entity contract for an integer component carrying one int, with add, replace and remove.
 */
using UnityEngine;

public interface IIntegerEntity {
    IntegerComponent integer { get; }
    bool hasInteger { get; }
    void AddInteger(int newValue);
    void ReplaceInteger(int newValue);
    void RemoveInteger();
}
