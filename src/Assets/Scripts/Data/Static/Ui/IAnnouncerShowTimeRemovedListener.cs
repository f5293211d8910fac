/*
 * Single-method callback that receives only the UiEntity, without any value.
 */
using UnityEngine;

public interface IAnnouncerShowTimeRemovedListener {
    void OnAnnouncerShowTimeRemoved(UiEntity entity);
}
