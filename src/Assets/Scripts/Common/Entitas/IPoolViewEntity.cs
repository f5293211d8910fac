/*
 * Flag-only entity contract that exposes isPoolView as a settable boolean.
 */
using UnityEngine;

public interface IPoolViewEntity {
    bool isPoolView { get; set; }
}
