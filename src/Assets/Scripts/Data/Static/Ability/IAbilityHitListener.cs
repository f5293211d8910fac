/*
 * Callback OnHit, which receives only the AbilityEntity and no hit data.
 */
using UnityEngine;

public interface IAbilityHitListener {
    void OnHit(AbilityEntity entity);
}
