/*
 * Callback contract that receives a MissionEntity together with a MissionType value.
 */
using UnityEngine;

public interface IMissionTypeListener {
    void OnMissionType(MissionEntity entity, MissionType value);
}
