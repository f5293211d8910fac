/*
 * Callback OnTimeScale, giving a BotEntity and a float scale value.
 */
using UnityEngine;

public interface IBotTimeScaleListener {
    void OnTimeScale(BotEntity entity, float value);
}
