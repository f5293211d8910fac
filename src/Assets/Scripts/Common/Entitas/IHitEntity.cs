/*
 * Flag-only entity contract that exposes isHit as a settable boolean.
 */
using UnityEngine;

public interface IHitEntity {
    bool isHit { get; set; }
}
