/*
 * Attaches drone hit VFX to the car they belong to. A helper ability entity carries this
 * any-listener, and each hit whose handler is this car has its view reparented under this
 * transform, keeping its world position. DestroyListeners destroys the helper entity.
 */
using Entitas.Unity;

public sealed class DroneBulletHitBehaviour : UnityEngine.MonoBehaviour, IEventListener, IAnyDroneBulletHitListener
{
    private CarEntity carEntity;
    private AbilityEntity droneBulletHitListener;

    public void CreateListeners(Entitas.IEntity entity)
    {
        this.carEntity = (CarEntity)entity;

        this.droneBulletHitListener = Contexts.sharedInstance.ability.CreateEntity();
        this.droneBulletHitListener.AddAnyDroneBulletHitListener(this);
    }

    public void DestroyListeners()
    {
        this.droneBulletHitListener.Destroy();
    }

    public void OnAnyDroneBulletHit(AbilityEntity entity)
    {
        if (entity.hasHandler == false) { return; }

        if (this.carEntity != entity.handler.value) { return; }

        entity.view.value.SetParent(this.transform, true);
    }
}
