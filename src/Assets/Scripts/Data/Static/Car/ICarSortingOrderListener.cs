/*
 * Callback OnCarSortingOrder, giving a CarEntity and an int order value.
 */
using UnityEngine;

public interface ICarSortingOrderListener {
    void OnCarSortingOrder(CarEntity entity, int value);
}
