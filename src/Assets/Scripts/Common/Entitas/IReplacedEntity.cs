/*
 * Settable isReplaced flag, shared by any entity type that implements it.
 */
using UnityEngine;

public interface IReplacedEntity {
    bool isReplaced { get; set; }
}
