/*
 * Lets ability VFX fade out after their ability handler is removed. The emission settings of all
 * child particle systems are saved and emission is set to zero, and when the pooled object is
 * returned the saved settings are reapplied before reuse.
 */
using Entitas;
using UnityEngine;

public class VfxStopEmissionOnAbilityHandlerRemoveBehaviour : MonoBehaviour, IEventListener,
                                                               IAbilityAbilityHandlerRemovedListener, IPoolCallback {
    AbilityEntity vfxEntity;
    VfxEmissionDef[] emissions;

    public void CreateListeners(IEntity entity) {
        vfxEntity = (AbilityEntity)entity;
        vfxEntity.AddAbilityAbilityHandlerRemovedListener(this);
    }

    public void DestroyListeners() {
        vfxEntity.RemoveAbilityAbilityHandlerRemovedListener(this);
        vfxEntity = null;
    }

    public void OnAbilityHandlerRemoved(AbilityEntity entity) {
        var systems = gameObject.GetComponentsInChildren<ParticleSystem>();
        // The snapshot is taken before zeroing, otherwise only zeros would be saved.
        emissions = VfxEmissionDef.ExportEmissions(systems);
        VfxService.SetZeroEmission(systems);
    }

    public void OnCreateFromPool() {
    }

    public void OnReturnToPool() {
        if (emissions != null) {
            for (int i = 0; i < emissions.Length; i++) {
                emissions[i].Apply();
            }
            emissions = null;
        }
    }

    public void OnPop() {
    }
    public void OnPush() {
    }
}
