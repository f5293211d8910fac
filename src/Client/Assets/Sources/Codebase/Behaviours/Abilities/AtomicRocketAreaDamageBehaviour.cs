/*
 * Sizes an atomic rocket's area-damage visual from the rocket's level data once, when listeners
 * are created; it subscribes to nothing.
 */
using Entitas.Unity;

public sealed class AtomicRocketAreaDamageBehaviour : UnityEngine.MonoBehaviour, IEventListener
{
    /// <summary>
    /// Converts the damage radius into x scale: a radius of 8 gives an x scale of 2, while y and z
    /// keep their prefab values.
    /// </summary>
    private const float CorrectAreaSizeMultiplier = 0.25F;

    private AbilityEntity areaDamageEntity;
    private AbilityEntity atomicRocketChargeListener;

    public void CreateListeners(Entitas.IEntity entity)
    {
        this.areaDamageEntity = (AbilityEntity)entity;
        AbilityEntity rocket = this.areaDamageEntity.abilityHandler.value;
        AtomicRocketAbilityData data = (AtomicRocketAbilityData)Data.Cards.GetCardAbilityData(rocket.card.type);
        AtomicRocketAbilityInfo info = data.GetInfo(rocket.level.value);
        this.transform.localScale =
            new UnityEngine.Vector3(info.radiusDamage * CorrectAreaSizeMultiplier, this.transform.localScale.y, this.transform.localScale.z);
    }

    public void DestroyListeners() { }
}
