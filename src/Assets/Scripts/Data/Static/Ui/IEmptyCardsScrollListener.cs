/*
 * Single-method callback that receives only the UiEntity, with no extra value.
 */
using UnityEngine;

public interface IEmptyCardsScrollListener {
    void OnEmptyCardsScroll(UiEntity entity);
}
