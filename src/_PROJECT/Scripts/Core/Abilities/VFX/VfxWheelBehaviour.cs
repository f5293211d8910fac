/*
 * Sets the wheel particle texture from the car data of the type each Wheel event carries.
 */
using Entitas;
using UnityEngine;

public class VfxWheelBehaviour : MonoBehaviour, IEventListener, IWheelListener {
    [SerializeField]
    ParticleSystemRenderer wheelParticleSystem;

    AbilityEntity vfxEntity;

    public void CreateListeners(IEntity entity) {
        this.vfxEntity = (AbilityEntity) entity;
        vfxEntity.AddWheelListener(this);
    }

    public void DestroyListeners() {
        vfxEntity.RemoveWheelListener(this);
    }

    public void OnWheel(AbilityEntity entity, CarType type) {
        var carData = Data.Cars.GetCarData(type);
        var wheelTexture = carData.Visual.wheel;
        // Renderer.material gives a per-renderer instance, so other users of the shared material
        // are unaffected.
        wheelParticleSystem.material.mainTexture = wheelTexture;
    }
}
