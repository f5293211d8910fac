/*
 * Callback OnLevel, giving a CarEntity and its int level value.
 */
using UnityEngine;

public interface ICarLevelListener {
    void OnLevel(CarEntity entity, int value);
}
