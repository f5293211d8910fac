/*
 * Callback OnCarCardsRemoved, which takes just the CarEntity and no dictionary.
 */
using UnityEngine;

public interface ICarCardsRemovedListener {
    void OnCarCardsRemoved(CarEntity entity);
}
