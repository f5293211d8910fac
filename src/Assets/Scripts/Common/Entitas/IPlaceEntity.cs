/*
 * Entity contract for a place component carrying one int, with add, replace and remove.
 */
using UnityEngine;

public interface IPlaceEntity {
    PlaceComponent place { get; }
    bool hasPlace { get; }
    void AddPlace(int newValue);
    void ReplacePlace(int newValue);
    void RemovePlace();
}
