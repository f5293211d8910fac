/*
 * Flag-only entity contract that exposes isDestroyOnTimeRemainingRemove as a settable boolean.
 */
using UnityEngine;

public interface IDestroyOnTimeRemainingRemoveEntity {
    bool isDestroyOnTimeRemainingRemove { get; set; }
}
