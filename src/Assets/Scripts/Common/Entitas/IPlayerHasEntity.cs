/*
 * Flag-only entity contract that exposes isPlayerHas as a settable boolean.
 */
using UnityEngine;

public interface IPlayerHasEntity {
    bool isPlayerHas { get; set; }
}
