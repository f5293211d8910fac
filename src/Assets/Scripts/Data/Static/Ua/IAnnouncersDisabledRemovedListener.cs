/*
 * Paired by name with IAnnouncersDisabledListener; its callback receives only the UaEntity.
 */
using UnityEngine;

public interface IAnnouncersDisabledRemovedListener {
    void OnAnnouncersDisabledRemoved(UaEntity entity);
}
