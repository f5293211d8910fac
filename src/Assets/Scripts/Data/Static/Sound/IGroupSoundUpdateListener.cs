/*
 * Callback contract that receives a SoundEntity and a nested GroupSoundUpdateComponent.Type value.
 */
using UnityEngine;

public interface IGroupSoundUpdateListener {
    void OnGroupSoundUpdate(SoundEntity entity, GroupSoundUpdateComponent.Type type);
}
