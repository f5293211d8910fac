/*
 * Entity contract for a name component carrying one string, with add, replace and remove.
 */
using UnityEngine;

public interface INameEntity {
    NameComponent name { get; }
    bool hasName { get; }
    void AddName(string newValue);
    void ReplaceName(string newValue);
    void RemoveName();
}
