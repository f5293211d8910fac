/*
 * Callback OnCarEmittersRemoved, which receives only the CarEntity.
 */
using UnityEngine;

public interface ICarEmittersRemovedListener {
    void OnCarEmittersRemoved(CarEntity entity);
}
