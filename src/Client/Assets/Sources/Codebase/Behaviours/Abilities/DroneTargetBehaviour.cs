/*
 * Aims a drone turret at its target car and fires a fixed number of bullets at an even rate. The
 * target event stores the car and resets the counters; the target-removed event clears the car,
 * which stops Update. Each frame the turret angle is computed from the car's position. When the
 * elapsed time passes fireRate, a bullet entity and a shot VFX entity are created under
 * bulletTransform. The bullet event then places both at the muzzle.
 */
using Entitas.Unity;

public sealed class DroneTargetBehaviour : UnityEngine.MonoBehaviour, IEventListener,
        IAbilityAnyTargetListener, IAbilityAnyTargetRemovedListener, IAnyDroneBulletListener
{
    [UnityEngine.SerializeField]
    private UnityEngine.Transform turretTransform = null;
    [UnityEngine.SerializeField]
    private UnityEngine.Transform bulletTransform = null;

    private AbilityEntity droneEntity;
    private DroneAbilityInfo droneAbilityInfo;
    private CarEntity targetCarEntity;

    private int bulletsCount;
    private float fireRate;
    private float timeForBullet;

    private ITimeService timeService;

    public void CreateListeners(Entitas.IEntity entity)
    {
        this.droneEntity = (AbilityEntity)entity;
        this.droneEntity.AddAbilityAnyTargetListener(this);
        this.droneEntity.AddAbilityAnyTargetRemovedListener(this);
        this.droneEntity.AddAnyDroneBulletListener(this);

        this.timeService = Services.sharedInstance.TimeService;
    }

    public void DestroyListeners()
    {
        this.droneEntity.RemoveAbilityAnyTargetListener(this, true);
        this.droneEntity.RemoveAbilityAnyTargetRemovedListener(this, true);
        this.droneEntity.RemoveAnyDroneBulletListener(this, true); 
        this.targetCarEntity = null;
    }

    public void OnAnyTarget(AbilityEntity entity, CarEntity target)
    {
        if (this.droneEntity != entity) { return; }
        
        this.targetCarEntity = target;
        this.droneAbilityInfo = this.droneEntity.droneElement.info;
        this.bulletsCount = 0;
        // Spreads the shots over less than the full duration: a duration of 6 with 5 bullets gives
        // 6 / 6 = 1 s between shots.
        this.fireRate = this.droneAbilityInfo.duration / (this.droneAbilityInfo.bulletsCount * 1.2F);
        this.timeForBullet = 0F;
    }

    public void OnAnyTargetRemoved(AbilityEntity drone)
    {
        if (this.droneEntity != drone) { return; }

        this.targetCarEntity = null;
    }

    public void OnAnyDroneBullet(AbilityEntity entity, AbilityEntity shotEffect)
    {
        // Filters by the bullet's owning drone, because the event passes the bullet rather than
        // the drone.
        if (entity.abilityHandler.value != this.droneEntity) { return; }

        entity.view.value.SetPosition(this.bulletTransform.position);
        shotEffect.view.value.SetPosition(this.bulletTransform.position);
    }

    private void Update()
    {
        if (this.targetCarEntity == null) { return; }
        // The drone neither aims nor fires while it is hiding.
        if (this.droneEntity.hasDroneHide) { return; }

        if (this.targetCarEntity.hasPosition == false) { return; }

        float deltaTime = this.timeService.DeltaTime();

        // Time scale slows the fire timer: at 0.5 the wait between shots doubles.
        if (this.droneEntity.hasTimeScale == true)
        {
            deltaTime *= this.droneEntity.timeScale.value;
        }

        // Angle in degrees from the turret to the car, plus 90, so a car directly below gives 0:
        // atan2(-1, 0) is -90.
        float angle = (UnityEngine.Mathf.Atan2(this.targetCarEntity.position.value.y - this.turretTransform.position.y,
                      this.targetCarEntity.position.value.x - this.turretTransform.position.x) * 180 /
                      UnityEngine.Mathf.PI) + 90F;

        float betweenAngles = angle + turretTransform.rotation.z;

        if (betweenAngles < 0F)
        {
            betweenAngles += 10F;
        }
        else
        {
            betweenAngles -= 5F;
        }
        
        this.turretTransform.eulerAngles = new UnityEngine.Vector3(0F, 0F, betweenAngles);

        // The timer counts up to fireRate; on the frame it passes, a bullet is fired instead of
        // adding time, and the timer restarts at 0.
        if (this.timeForBullet < this.fireRate)
        {
            this.timeForBullet += deltaTime;
        }
        else if (this.bulletsCount < this.droneAbilityInfo.bulletsCount)
        {
            AbilityEntity bullet = Contexts.sharedInstance.ability.CreateEntity();
            bullet.AddAsset(Data.Assets.abilityElements[AbilityElementType.DroneBullet]);
            // The bullet starts under the muzzle in local coordinates, flies at the turret angle
            // and lives for at most 3 s.
            bullet.AddParent(this.bulletTransform, false);
            bullet.AddBulletDirection(betweenAngles);
            bullet.AddTimeRemaining(3F);
            bullet.AddTarget(this.targetCarEntity);
            bullet.AddLevel(this.droneEntity.level.value);
            bullet.AddAbilityHandler(this.droneEntity);
            bullet.isDestroyOnTimeRemainingRemove = true;

            AbilityEntity bulletShot = Contexts.sharedInstance.ability.CreateEntity();
            bulletShot.AddAsset(Data.Assets.abilityVfx[AbilityVfxType.DroneShot]);
            bulletShot.AddParent(this.bulletTransform, false);
            bulletShot.AddTimeRemaining(0.5F);
            bulletShot.isDestroyOnTimeRemainingRemove = true;

            // Linking the shot VFX to the bullet is what OnAnyDroneBullet receives, so both can be
            // moved to the muzzle together.
            bullet.AddDroneBullet(bulletShot);

            this.bulletsCount++;
            this.timeForBullet = 0;

            Services.sharedInstance.SoundService.PlaySound("drone_shoot");
        }
    }
}
