/*
 * Callback OnAnyRocketElement, which receives the AbilityEntity and nothing more.
 */
using UnityEngine;

public interface IAnyRocketElementListener {
    void OnAnyRocketElement(AbilityEntity entity);
}
