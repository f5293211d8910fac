/*
 * Callback contract that receives a UiEntity and an AnnouncerType value.
 */
using UnityEngine;

public interface IAnyAnnouncerListener {
    void OnAnyAnnouncer(UiEntity entity, AnnouncerType type);
}
