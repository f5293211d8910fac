/*
 * Callback OnParent, giving a CarEntity, a Transform and a worldPositionStays flag.
 */
using UnityEngine;

public interface ICarParentListener {
    void OnParent(CarEntity entity, Transform value, bool worldPositionStays);
}
