/*
 * Single-method callback that receives only the UaEntity, carrying no value.
 */
using UnityEngine;

public interface IAnnouncersDisabledListener {
    void OnAnnouncersDisabled(UaEntity entity);
}
