/*
 * Flag-only entity contract: isActive is read and set directly, with no component value.
 */
using UnityEngine;

public interface IActiveEntity {
    bool isActive { get; set; }
}
