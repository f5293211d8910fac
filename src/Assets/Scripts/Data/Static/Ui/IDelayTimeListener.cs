/*
 * Callback contract that receives a UiEntity and a float delay value.
 */
using UnityEngine;

public interface IDelayTimeListener {
    void OnDelayTime(UiEntity entity, float value);
}
