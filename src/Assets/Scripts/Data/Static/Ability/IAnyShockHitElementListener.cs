/*
 * Callback OnAnyShockHitElement, which takes only the AbilityEntity and no data.
 */
using UnityEngine;

public interface IAnyShockHitElementListener {
    void OnAnyShockHitElement(AbilityEntity entity);
}
