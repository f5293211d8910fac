/*
 * Callback OnName, giving a CarEntity and a string value.
 */
using UnityEngine;

public interface ICarNameListener {
    void OnName(CarEntity entity, string value);
}
