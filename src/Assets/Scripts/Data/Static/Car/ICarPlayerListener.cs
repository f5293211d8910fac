/*
 * Callback OnPlayer, whose only argument is the CarEntity.
 */
using UnityEngine;

public interface ICarPlayerListener {
    void OnPlayer(CarEntity entity);
}
