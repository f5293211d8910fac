/*
 * Attaches flame views to their rocket. On any rocket-flame event, it reparents the flame's view
 * under flameTransform, but only when the flame's ability handler is this rocket's entity.
 */
using Entitas;
using UnityEngine;

public sealed class RocketFlameBehaviour : MonoBehaviour, IEventListener, IAnyRocketFlameListener
{
    [SerializeField]
    private Transform flameTransform;

    private AbilityEntity rocketEntity;
    
    public void CreateListeners(IEntity entity)
    {
        rocketEntity = (AbilityEntity)entity;
        rocketEntity.AddAnyRocketFlameListener(this);
    }

    public void DestroyListeners()
    {
        rocketEntity.RemoveAnyRocketFlameListener(this);
    }

    public void OnAnyRocketFlame(AbilityEntity flame)
    {
        // Every rocket receives every flame event, so this filter is what ties each flame to one
        // rocket.
        if (!flame.hasAbilityHandler || flame.abilityHandler.value != rocketEntity) return;
        flame.view.value.SetParent(flameTransform, false);
    }
}
