/*
 * Flag-only entity contract that exposes isDestroyed as a settable boolean.
 */
using UnityEngine;

public interface IDestroyedEntity {
    bool isDestroyed { get; set; }
}
