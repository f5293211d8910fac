/*
 * Marks a rocket as hit when a valid car enters it, and turns the rocket's colliders off while the
 * rocket launch component is present. All child Collider2D components are collected once in Awake
 * and toggled by the launch and launch-removed listeners.
 */
using Entitas;
using UnityEngine;

public sealed class RocketDamageBehaviour : MonoBehaviour, IEventListener, IRocketLaunchListener, IRocketLaunchRemovedListener
{
    private Collider2D[] colliders;
    private AbilityEntity rocketEntity;
    
    public void CreateListeners(IEntity entity)
    {
        rocketEntity = (AbilityEntity)entity;
        rocketEntity.AddRocketLaunchListener(this);
        rocketEntity.AddRocketLaunchRemovedListener(this);
    }

    public void DestroyListeners()
    {
        rocketEntity.RemoveRocketLaunchListener(this);
        rocketEntity.RemoveRocketLaunchRemovedListener(this);
    }
    
    private void Awake()
    {
        colliders = gameObject.GetComponentsInChildren<Collider2D>();
    }
    
    private void OnTriggerEnter2D(Collider2D other)
    {
        // A rocket that is launching, already hit, triggered or has collision disabled cannot hit,
        // so this method sets isHit at most once per rocket.
        if (rocketEntity.hasRocketLaunch || rocketEntity.isHit || rocketEntity.isTrigger || rocketEntity.isCollisionDisabled) return;
        var carTriggerProvider = other.GetComponent<CarTriggerProvider>();
        if (carTriggerProvider == null) return;

        var triggeredCar = carTriggerProvider.Entity;
        // A targeted rocket only hits its target, and no rocket hits its own handler's car. Note
        // that && binds tighter than || in this condition.
        if (rocketEntity.hasTarget && rocketEntity.target.value != triggeredCar ||
            rocketEntity.hasHandler && rocketEntity.handler.value == triggeredCar) return;

        rocketEntity.isHit = true;
    }

    public void OnRocketLaunch(AbilityEntity entity, float time)
    {
        foreach (var collider in colliders)
        {
            collider.enabled = false;
        }
    }

    public void OnRocketLaunchRemoved(AbilityEntity entity)
    {
        foreach (var collider in colliders)
        {
            collider.enabled = true;
        }
    }
}
