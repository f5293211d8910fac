/*
 * Callback OnHandlerRemoved, which takes only the BotEntity it concerns.
 */
using UnityEngine;

public interface IBotHandlerRemovedListener {
    void OnHandlerRemoved(BotEntity entity);
}
