/*
 * Drives a drone bullet. It turns the bullet when its direction is set and pushes it with an
 * impulse when its parent is set. On touching its target car, it applies damage or records a
 * block. A hit reports the result, creates a short-lived hit-VFX entity flagged isDroneBulletHit
 * and tied to the target car, and then flags the bullet destroyed. Every callback compares the
 * passed entity with its own bullet, because the listener interfaces deliver the bullet as an
 * argument.
 */
using Entitas.Unity;
using Sirenix.OdinInspector;

public sealed class DroneBulletBehaviour : UnityEngine.MonoBehaviour, IEventListener, IBulletDirectionListener, IAbilityParentListener
{
    [UnityEngine.SerializeField]
    private UnityEngine.Rigidbody2D rigidbody = null;

    private AbilityEntity bulletEntity;
    private MotionContext motionContext;
    private AbilityResultService abilityResultService;

    public void CreateListeners(Entitas.IEntity entity)
    {
        this.bulletEntity = (AbilityEntity)entity;
        this.bulletEntity.AddBulletDirectionListener(this);
        this.bulletEntity.AddAbilityParentListener(this);

        this.motionContext = Contexts.sharedInstance.motion;

        this.abilityResultService = Services.sharedInstance.AbilityResultService;
    }

    public void DestroyListeners()
    {
        this.bulletEntity.RemoveBulletDirectionListener(this, true);
        this.bulletEntity.RemoveAbilityParentListener(this, true);
    }

    #region Listeners

    public void OnBulletDirection(AbilityEntity bullet, float direction)
    {
        if (this.bulletEntity != bullet) { return; }

        // Rotation and impulse are applied only while the cars motion world exists.
        if (Contexts.sharedInstance.motion.hasCarsMotionWorld)
        {
            this.transform.eulerAngles = new UnityEngine.Vector3(0F, 0F, direction);
        }
    }

    public void OnParent(AbilityEntity bullet, UnityEngine.Transform value, bool worldPositionStays)
    {
        if (this.bulletEntity != bullet) { return; }

        if (Contexts.sharedInstance.motion.hasCarsMotionWorld)
        {
            // The impulse pushes along the bullet's local down and scales with world speed: at a
            // speed of 4 the impulse magnitude is 10.
            this.rigidbody.AddForce(-this.transform.up * (2.5F *
                    this.motionContext.carsMotionWorld.speed), UnityEngine.ForceMode2D.Impulse);
        }
    }

    #endregion Listeners

    private void OnTriggerEnter2D(UnityEngine.Collider2D other)
    {
        CarTriggerProvider provider = other.GetComponent<CarTriggerProvider>();
        if (provider == null) { return; }

        CarEntity target = provider.Entity;
        // Only the assigned target reacts; any other car the bullet passes through is ignored.
        if (target != this.bulletEntity.target.value) { return; }

        AbilityResultSuccessComponent.Type resultType;

        // A shield or flash immortality cancels the damage, but a Blocked result is still
        // reported.
        if (target.hasShield == false && target.hasFlashImmortality == false)
        {
            DroneAbilityInfo info =
                    ((DroneAbilityData)Data.Cards.GetCardAbilityData(CardType.Drone)).GetInfo(this.bulletEntity.level.value);

            // Damage accumulates in one component: an existing 30 plus a level damage of 10
            // becomes 40.
            if (target.hasCarDamage == true)
            {
                target.ReplaceCarDamage(target.carDamage.amount + info.damage);
            }
            else
            {
                target.AddCarDamage(info.damage);
            }

            resultType = AbilityResultSuccessComponent.Type.Success;
        }
        else
        {
            resultType = AbilityResultSuccessComponent.Type.Blocked;
        }

        // The result is credited to the handler of the drone that fired the bullet, reached
        // through abilityHandler.
        this.abilityResultService.CreateAbilityResultWithSuccess(resultType,
                this.bulletEntity.abilityHandler.value.handler.value, target, CardType.Drone, true);

        AbilityEntity hitVfx = Contexts.sharedInstance.ability.CreateEntity();
        hitVfx.isDroneBulletHit = true;
        // The hit VFX removes itself half a second later through the time-remaining destroy flag.
        hitVfx.isDestroyOnTimeRemainingRemove = true;
        hitVfx.AddHandler(target);
        hitVfx.AddTimeRemaining(0.5F);
        hitVfx.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.DroneHit]);
        UnityEngine.RaycastHit2D ray = UnityEngine.Physics2D.Raycast(this.transform.position, this.transform.forward);
        hitVfx.AddPosition(new UnityEngine.Vector3(
                ray.point.x, ray.point.y, this.bulletEntity.target.value.position.value.z));
        this.bulletEntity.isDestroyed = true;
    }
}
