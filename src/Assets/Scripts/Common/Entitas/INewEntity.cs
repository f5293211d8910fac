/*
 * Flag-only entity contract that exposes isNew as a settable boolean.
 */
using UnityEngine;

public interface INewEntity {
    bool isNew { get; set; }
}
