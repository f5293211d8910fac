/*
 * Callback OnAnyRocketSwarmElement, with the AbilityEntity as its only argument.
 */
using UnityEngine;

public interface IAnyRocketSwarmElementListener {
    void OnAnyRocketSwarmElement(AbilityEntity entity);
}
