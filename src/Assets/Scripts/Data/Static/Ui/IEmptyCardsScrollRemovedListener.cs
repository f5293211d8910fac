/*
 * Paired by name with IEmptyCardsScrollListener; its callback receives only the UiEntity.
 */
using UnityEngine;

public interface IEmptyCardsScrollRemovedListener {
    void OnEmptyCardsScrollRemoved(UiEntity entity);
}
