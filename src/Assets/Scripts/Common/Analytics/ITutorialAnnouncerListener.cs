/*
 * Callback that receives a game entity and the speech string for a tutorial announcement.
 */
using UnityEngine;

public interface ITutorialAnnouncerListener {
    void OnTutorialAnnouncer(GameEntity entity, string speech);
}
