/*
 * Callback OnHandlerRemoved, whose single argument is the CarEntity.
 */
using UnityEngine;

public interface ICarHandlerRemovedListener {
    void OnHandlerRemoved(CarEntity entity);
}
