/*
 * Callback OnLevelRemoved, which passes only the CarEntity along.
 */
using UnityEngine;

public interface ICarLevelRemovedListener {
    void OnLevelRemoved(CarEntity entity);
}
