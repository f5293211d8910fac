/*
 * Callback OnGhostRemoved, which receives only the CarEntity.
 */
using UnityEngine;

public interface ICarGhostRemovedListener {
    void OnGhostRemoved(CarEntity entity);
}
