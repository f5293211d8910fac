/*
 * Handles dropped spikes. They arm once their placement blink ends. The first car other than the
 * owner to enter is knocked straight up and gets the spikes' speed curve, unless it has a shield
 * or flash immortality. In every case the spikes are then destroyed and disarmed.
 */
using DG.Tweening;
using Entitas;
using UnityEngine;

public sealed class SpikesDamageBehaviour : MonoBehaviour, IEventListener, IElementBlinkRemovedListener
{
    private AbilityEntity spikesEntity;
    private CarsMotionService carsMotionService;
    
    private bool areTriggersEnabled;
    
    public void CreateListeners(IEntity entity)
    {
        spikesEntity = (AbilityEntity)entity;
        spikesEntity.AddElementBlinkRemovedListener(this);
        carsMotionService = Services.sharedInstance.CarsMotionService;
    }

    public void DestroyListeners()
    {
        spikesEntity.RemoveElementBlinkRemovedListener(this);
        spikesEntity = null;
    }

    public void OnElementBlinkRemoved(AbilityEntity entity)
    {
        areTriggersEnabled = true;
    }

    private void Awake()
    {
        areTriggersEnabled = false;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Spikes without an owner never trigger, which also means the owner check below always
        // finds a handler.
        if (!spikesEntity.hasHandler || !areTriggersEnabled) return;
        var carTriggerProvider = other.GetComponent<CarTriggerProvider>();
        if (carTriggerProvider == null) return;

        var triggeredCar = carTriggerProvider.Entity;
        if (spikesEntity.hasHandler && triggeredCar == spikesEntity.handler.value) return;

        if (!triggeredCar.hasShield && !triggeredCar.hasFlashImmortality)
        {
            // The impulse is purely upward, scaled by spikesHitImpulseValue.
            triggeredCar.ReplaceCarImpulse(Vector2.up * spikesEntity.spikesElement.info.spikesHitImpulseValue);
            carsMotionService.ApplySpeedCurve(triggeredCar, spikesEntity.spikesElement.info.spikesHitSpeedCurve);
        }
        
        spikesEntity.isDestroyed = true;
        areTriggersEnabled = false;
        
    }
}
