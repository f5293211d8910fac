/*
 * Callback OnAnyFlash, which passes just the AbilityEntity along.
 */
using UnityEngine;

public interface IAnyFlashListener {
    void OnAnyFlash(AbilityEntity entity);
}
