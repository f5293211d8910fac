/*
 * Callback contract that receives the SlotEntity alone, without any value.
 */
using UnityEngine;

public interface ICharacterDanceRemovedListener {
    void OnCharacterDanceRemoved(SlotEntity entity);
}
