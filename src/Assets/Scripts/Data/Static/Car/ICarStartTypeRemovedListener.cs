/*
 * Callback OnCarStartTypeRemoved, which takes only the CarEntity.
 */
using UnityEngine;

public interface ICarStartTypeRemovedListener {
    void OnCarStartTypeRemoved(CarEntity entity);
}
