/*
 * Marks a catch ability as hit when its trigger touches the car it targets, and reparents the
 * ability's view onto that car.
 */
using Entitas.Unity;

public sealed class CatchHitBehaviour : UnityEngine.MonoBehaviour, IEventListener
{
    private AbilityEntity abilityEntity;

    public void CreateListeners(Entitas.IEntity entity)
    {
        this.abilityEntity = (AbilityEntity)entity;
    }

    public void DestroyListeners() { }

    private void OnTriggerEnter2D(UnityEngine.Collider2D other)
    {
        // Contacts are ignored once the ability is hit or while it has no target.
        if (this.abilityEntity.isHit) { return; }
        if (this.abilityEntity.hasTarget == false) { return; }

        CarTriggerProvider provider = other.GetComponent<CarTriggerProvider>();
        if (provider == null) { return; }

        CarEntity carEntity = provider.Entity;
        if (this.abilityEntity.target.value != carEntity) { return; }

        this.abilityEntity.isHit = true;
        this.abilityEntity.view.value.Transform.SetParent(other.transform);
    }
}
