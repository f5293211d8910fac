/*
 * Applies this car's TurboSlam hit to another car when a trigger touches a collider carrying a
 * CarTriggerProvider. It adds damage taken from the ability level's data, then gives the target a
 * speed curve, an upward impulse and a torque of random direction. It then reports a successful
 * ability result and marks the target as hit by this car. Awake resolves the car entity from the
 * linked object and fetches the services once.
 */
using Entitas;
using Entitas.Unity;
using UnityEngine;

public sealed class CarCollision : MonoBehaviour
{
    [SerializeField] private GameObject linkedObject;

    private CarEntity carEntity;
    private IGroup<CardEntity> cardsWithHandler;
    private CarsAbilityService carsAbilityService;
    private CarsMotionService carsMotionService;
    private AbilityResultService abilityResultService;

    private void Awake()
    {
        carEntity = (CarEntity)linkedObject.GetEntityLink().entity;
        cardsWithHandler = Contexts.sharedInstance.card.GetGroup(CardMatcher.AllOf(CardMatcher.Card, CardMatcher.Handler));
        carsAbilityService = Services.sharedInstance.CarsAbilityService;
        carsMotionService = Services.sharedInstance.CarsMotionService;
        abilityResultService = Services.sharedInstance.AbilityResultService;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        CarTriggerProvider trigger = other.GetComponent<CarTriggerProvider>();

        if (trigger == null)
        {
            return;
        }

        CarEntity enemyEntity = trigger.Entity;
        // A target already marked by this car is skipped; a mark from another car does not block
        // the hit.
        if (enemyEntity.hasHittedByTurboSlam && enemyEntity.hittedByTurboSlam.hitter == carEntity)
        {
            return;
        }

        AbilityEntity abilityEntity = carsAbilityService.GetAbilityByCarHandler(carEntity, CardType.TurboSlam);
        // Hit values come from the TurboSlam data for this car's ability level.
        TurboSlamAbilityInfo info = ((TurboSlamAbilityData)Data.Cards.GetCardAbilityData(CardType.TurboSlam)).GetInfo(abilityEntity.level.value);
        if (enemyEntity.hasCarDamage)
        {
            // Damage accumulates: an existing 20 plus a hit of 15 becomes 35.
            enemyEntity.ReplaceCarDamage(enemyEntity.carDamage.amount + info.damage);
        }
        else
        {
            enemyEntity.AddCarDamage(info.damage);
        }

        carsMotionService.ApplySpeedCurve(enemyEntity, info.hitSpeedCurve);
        // Replace is used so the impulse listener fires even when the component already exists.
        enemyEntity.ReplaceCarImpulse(Vector2.up * info.hitImpulse);
        // The sign is a coin flip and the magnitude lies between |x| and |y|; a torque of (-2, 5)
        // gives 2 to 5 in either direction.
        float torque = Random.value >= 0.5f ? -1f : 1f;
        torque *= Random.Range(Mathf.Abs(info.torque.x), Mathf.Abs(info.torque.y));
        enemyEntity.ReplaceCarTorque(torque);

        abilityResultService.CreateAbilityResultWithSuccess(AbilityResultSuccessComponent.Type.Success, carEntity, enemyEntity, CardType.TurboSlam, true);

        if (enemyEntity.hasHittedByTurboSlam)
        {
            enemyEntity.ReplaceHittedByTurboSlam(carEntity);
        }
        else
        {
            enemyEntity.AddHittedByTurboSlam(carEntity);
        }
    }
}
