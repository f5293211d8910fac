/*
 * Callback OnTimeScaleRemoved, which takes only the BotEntity and no value.
 */
using UnityEngine;

public interface IBotTimeScaleRemovedListener {
    void OnTimeScaleRemoved(BotEntity entity);
}
