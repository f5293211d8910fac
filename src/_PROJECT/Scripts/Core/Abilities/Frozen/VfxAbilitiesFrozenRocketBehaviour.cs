/*
 * Spawns an idle ice trail for a frozen-rocket ability view. On link, a new ability entity is
 * parented to this transform and given the trail asset and a view, and unlinking flags that trail
 * destroyed.
 */
using Entitas;
using UnityEngine;

public class VfxAbilitiesFrozenRocketBehaviour : MonoBehaviour, IEventListener {
    const string PathVfxTrail = "VFX/Abilities/VFX_Abilities_FrozenRocket_ice_idle_trail";

    AbilityEntity vfxFrozen;
    AbilityEntity vfxTrail;
    CarEntity car;

    public void CreateListeners(IEntity entity) {
        var context = Contexts.sharedInstance.ability;

        vfxFrozen = (AbilityEntity) entity;
        car = vfxFrozen.handler.value;

        vfxTrail = Contexts.sharedInstance.ability.CreateEntity();
        vfxTrail.AddParent(transform, false);
        vfxTrail.AddAsset(PathVfxTrail);
        Services.sharedInstance.ViewService.CreateView(context, vfxTrail);
    }

    public void DestroyListeners() {
        vfxTrail.isDestroyed = true;
    }
}
