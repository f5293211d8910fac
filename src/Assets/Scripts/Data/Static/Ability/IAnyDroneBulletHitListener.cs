/*
 * Callback OnAnyDroneBulletHit, with the AbilityEntity as its sole argument.
 */
using UnityEngine;

public interface IAnyDroneBulletHitListener {
    void OnAnyDroneBulletHit(AbilityEntity entity);
}
