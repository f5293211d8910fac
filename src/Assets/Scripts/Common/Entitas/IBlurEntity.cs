/*
 * Flag-only entity contract that exposes isBlur as a settable boolean.
 */
using UnityEngine;

public interface IBlurEntity {
    bool isBlur { get; set; }
}
