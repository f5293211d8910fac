/*
 * Flag-only entity contract that exposes isGameNotificationUpdate as a settable boolean.
 */
using UnityEngine;

public interface IGameNotificationUpdateEntity {
    bool isGameNotificationUpdate { get; set; }
}
