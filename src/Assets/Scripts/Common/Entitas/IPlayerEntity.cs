/*
 * Flag-only entity contract that exposes isPlayer as a settable boolean.
 */
using UnityEngine;

public interface IPlayerEntity {
    bool isPlayer { get; set; }
}
