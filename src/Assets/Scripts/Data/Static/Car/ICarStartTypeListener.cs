/*
 * Callback OnCarStartType, giving a CarEntity and a StartType value.
 */
using UnityEngine;

public interface ICarStartTypeListener {
    void OnCarStartType(CarEntity entity, StartType value);
}
