/*
 * Rotates a cartridge to the angle given by its bullet-direction event, and moves it down at one
 * unit per second every frame.
 */
using Entitas.Unity;

public sealed class DroneCartridgeBehaviour : UnityEngine.MonoBehaviour, IEventListener, IBulletDirectionListener
{
    private AbilityEntity cartridgeEntity;

    public void CreateListeners(Entitas.IEntity entity)
    {
        this.cartridgeEntity = (AbilityEntity)entity;
        this.cartridgeEntity.AddBulletDirectionListener(this);
    }

    public void DestroyListeners()
    {
    }

    public void OnBulletDirection(AbilityEntity cartridge, float direction)
    {
        if (this.cartridgeEntity.Equals(cartridge) == false) { return; }

        this.transform.eulerAngles = new UnityEngine.Vector3(0F, 0F, direction);
    }

    private void Update()
    {
        // Translate works in local space, so down follows the rotation set from the direction.
        this.transform.Translate(UnityEngine.Vector3.down * UnityEngine.Time.deltaTime);
    }
}
