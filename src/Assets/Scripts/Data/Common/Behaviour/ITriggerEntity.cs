/*
 * Settable isTrigger flag for any entity type that implements it.
 */
using UnityEngine;

public interface ITriggerEntity 
{
    bool isTrigger { get; set; }
}
