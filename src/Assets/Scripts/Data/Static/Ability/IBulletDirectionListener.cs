/*
 * Callback OnBulletDirection, giving an AbilityEntity and a float direction.
 */
using UnityEngine;

public interface IBulletDirectionListener {
    void OnBulletDirection(AbilityEntity entity, float direction);
}
