/*
 * Callback that receives a UI entity and its index while it is active in a scroll list.
 */
using UnityEngine;

public interface IUiActiveInScrollListener {
    void OnActiveInScroll(UiEntity entity, int index);
}
