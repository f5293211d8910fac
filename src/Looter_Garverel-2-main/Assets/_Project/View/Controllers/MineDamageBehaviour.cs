/*
 * Handles a placed mine. It stays inert until its placement blink ends, then explodes on the first
 * car other than its owner to enter its trigger, or when the ability trigger event fires. A car
 * without shield or flash immortality takes the mine's damage and, unless it has an absorbing
 * shield, also gets a knockback and speed curve. The Success or Blocked result is reported only
 * when the mine has an owner. Both paths spawn a short explosion effect, mark the mine destroyed
 * and disarm it.
 */
using Entitas;
using UnityEngine;

public sealed class MineDamageBehaviour : MonoBehaviour, IEventListener, IElementBlinkRemovedListener, IAbilityTriggerListener
    {
        private AbilityEntity mineEntity;
        private CarsMotionService carsMotionService;
        private AbilityResultService abilityResultService;

        /// <summary>
        /// This flag is false until the blink ends and again after the explosion, so a car entering
        /// too early or a second car entering later does nothing.
        /// </summary>
        private bool areTriggersEnabled;
        
        public void CreateListeners(IEntity entity)
        {
            mineEntity = (AbilityEntity)entity;
            mineEntity.AddElementBlinkRemovedListener(this);
            mineEntity.AddAbilityTriggerListener(this);
            carsMotionService = Services.sharedInstance.CarsMotionService;
            abilityResultService = Services.sharedInstance.AbilityResultService;
        }

        public void DestroyListeners()
        {
            mineEntity.RemoveElementBlinkRemovedListener(this);
            mineEntity = null;
        }

        public void OnElementBlinkRemoved(AbilityEntity entity)
        {
            areTriggersEnabled = true;
            Services.sharedInstance.SoundService.PlaySound("mine_put");
        }

        public void OnTrigger(AbilityEntity entity)
        {
            // An explosion from the trigger event has no car, so the effect is parented to the
            // game root.
            TriggerMine(null);
        }

        private void Awake()
        {
            areTriggersEnabled = false;
        }

        private void OnTriggerEnter2D(Collider2D other)
        {
            if (!areTriggersEnabled) return;
            var carTriggerProvider = other.GetComponent<CarTriggerProvider>();
            if (carTriggerProvider == null) return;

            var triggeredCar = carTriggerProvider.Entity;
            // The owner's own car never sets off its mine.
            if (mineEntity.hasHandler && mineEntity.handler.value == triggeredCar) return;

            AbilityResultSuccessComponent.Type results;
            if (!triggeredCar.hasShield && !triggeredCar.hasFlashImmortality)
            {
                // Damage accumulates: 10 pending damage plus a mine dealing 25 becomes 35 via
                // Replace.
                if (triggeredCar.hasCarDamage)
                {
                    triggeredCar.ReplaceCarDamage(triggeredCar.carDamage.amount + mineEntity.mineElement.info.damage);    
                }
                else
                {
                    triggeredCar.AddCarDamage(mineEntity.mineElement.info.damage);
                }
                // An absorbing shield still takes the damage above, but it skips the knockback and
                // reports Blocked.
                if (triggeredCar.isAbsorbingShield)
                {
                    results = AbilityResultSuccessComponent.Type.Blocked;
                }
                else
                {
                    // The impulse points up and to the left. Because (-1, 1) is not normalised,
                    // its length is mineHitImpulseValue times √2.
                    triggeredCar.ReplaceCarImpulse((Vector2.left + Vector2.up) * mineEntity.mineElement.info.mineHitImpulseValue);
                    carsMotionService.ApplySpeedCurve(triggeredCar, mineEntity.mineElement.info.mineHitSpeedCurve);
                    results = AbilityResultSuccessComponent.Type.Success;
                }
            }
            else
            {
                results = AbilityResultSuccessComponent.Type.Blocked;
            }

            if (mineEntity.hasHandler)
            {
                // The result is reported only for an owned mine, with the owner and the hit car.
                abilityResultService.CreateAbilityResultWithSuccess(results, mineEntity.handler.value, triggeredCar, CardType.Mine, true);    
            }
            TriggerMine(triggeredCar);
        }

        private void TriggerMine(CarEntity triggeredCar)
        {
            var e = Contexts.sharedInstance.ability.CreateEntity();
            // The effect entity is destroyed once its 0.5-second timer is removed.
            e.AddTimeRemaining(0.5f);
            e.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.MineBang]);
            // Parenting to the hit car's view keeps the blast with that car. Without a car, the
            // blast attaches to the game root.
            e.AddParent(triggeredCar == null
                ? GameController.Instance.Game
                : triggeredCar.view.value.Transform, false);
            e.AddPosition(mineEntity.position.value);
            e.isDestroyOnTimeRemainingRemove = true;
            mineEntity.isDestroyed = true;
            areTriggersEnabled = false;
            Services.sharedInstance.SoundService.PlaySound("mine_explosion");
        }
    }
