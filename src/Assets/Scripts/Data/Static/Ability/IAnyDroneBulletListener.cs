/*
 * Callback OnAnyDroneBullet, giving an AbilityEntity and a second AbilityEntity named shotEffect.
 */
using UnityEngine;

public interface IAnyDroneBulletListener {
    void OnAnyDroneBullet(AbilityEntity entity, AbilityEntity shotEffect);
}
