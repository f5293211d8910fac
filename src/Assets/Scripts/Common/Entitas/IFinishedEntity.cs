/*
 * Flag-only entity contract that exposes isFinished as a settable boolean.
 */
using UnityEngine;

public interface IFinishedEntity {
    bool isFinished { get; set; }
}
