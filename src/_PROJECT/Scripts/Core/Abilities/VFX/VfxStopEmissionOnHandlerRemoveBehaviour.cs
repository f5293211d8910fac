/*
 * Lets VFX fade out once their handler is removed. The emission settings of the child particle
 * systems are saved and emission is zeroed, and returning the object to the pool reapplies the
 * saved settings.
 */
using Entitas;
using UnityEngine;

public class VfxStopEmissionOnHandlerRemoveBehaviour : MonoBehaviour, IEventListener, IAbilityHandlerRemovedListener,
                                                        IPoolCallback {
    AbilityEntity vfxEntity;
    VfxEmissionDef[] emissions;

    public void CreateListeners(IEntity entity) {
        vfxEntity = (AbilityEntity)entity;
        vfxEntity.AddAbilityHandlerRemovedListener(this);
    }

    public void DestroyListeners() {
        vfxEntity.RemoveAbilityHandlerRemovedListener(this);
        vfxEntity = null;
    }

    public void OnHandlerRemoved(AbilityEntity entity) {
        var systems = gameObject.GetComponentsInChildren<ParticleSystem>();
        // Export comes before zeroing so the snapshot keeps the real values.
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
            // Cleared so that a later return without a new handler removal applies nothing stale.
            emissions = null;
        }
    }

    public void OnPop() {
    }
    public void OnPush() {
    }
}
