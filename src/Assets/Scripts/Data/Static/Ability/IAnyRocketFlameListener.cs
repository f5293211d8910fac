/*
 * Callback OnAnyRocketFlame, which receives the AbilityEntity and nothing more.
 */
using UnityEngine;

public interface IAnyRocketFlameListener {
    void OnAnyRocketFlame(AbilityEntity entity);
}
