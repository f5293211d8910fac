/*
 * Launches a harpoon hook rigidbody and handles it striking a car. CreateListeners sets the launch
 * velocity, mass and gravity from the hook info, puts the hook in FreeFlight, and exposes its
 * rigidbody and anchor on the entity. A contact in FreeFlight with another car has two outcomes.
 * If the car is rolling, the hook becomes an empty reel. Otherwise it attaches to the car's body,
 * switches to Overtake, starts its timer, slows the target, speeds up the handler along the same
 * curve, and reports a success.
 */
using Entitas.Unity;

public sealed class HarpoonHookBehaviour : UnityEngine.MonoBehaviour, IEventListener,
        IHarpoonHookStateListener
{
    /// <summary>
    /// Angular drag set once the empty hook becomes solid, damping its spin.
    /// </summary>
    private const float EmptyReelAngularDrag = 5F;

    [UnityEngine.SerializeField]
    private UnityEngine.Rigidbody2D rb = null;
    [UnityEngine.SerializeField]
    private UnityEngine.Transform anchorTransform = null;
    [UnityEngine.SerializeField]
    private UnityEngine.PolygonCollider2D collider = null;

    private AbilityEntity harpoonHook;
    private SoundService soundService;

    public void CreateListeners(Entitas.IEntity entity)
    {
        this.harpoonHook = (AbilityEntity)entity;
        // Launch direction is the x axis rotated by launchAngle, so 90 points straight up.
        UnityEngine.Vector2 direction = UnityEngine.Quaternion.Euler(0, 0, this.harpoonHook.harpoonHook.info.launchAngle)
                * UnityEngine.Vector2.right;
        this.rb.velocity = direction * this.harpoonHook.harpoonHook.info.launchSpeed;
        this.rb.mass = this.harpoonHook.harpoonHook.info.hookMass;
        this.rb.gravityScale = this.harpoonHook.harpoonHook.info.hookGravityScale;
        this.harpoonHook.isHarpoonLaunch = true;

        this.harpoonHook.AddHarpoonHookState(HarpoonHookState.FreeFlight);

        this.harpoonHook.AddRigidbody(this.rb);
        this.harpoonHook.AddTransform(this.anchorTransform);

        this.harpoonHook.AddHarpoonHookStateListener(this);

        this.soundService = Services.sharedInstance.SoundService;
    }

    public void DestroyListeners()
    {
    }

    public void OnHarpoonHookState(AbilityEntity entity, HarpoonHookState value)
    {
        if (value == HarpoonHookState.EmptyReel)
        {
            // An empty reel stops being a trigger and collides physically.
            this.collider.isTrigger = false;
            this.rb.angularDrag = EmptyReelAngularDrag;
        }
    }

    private void OnTriggerEnter2D(UnityEngine.Collider2D other)
    {
        // Only a hook still in flight can catch; after an empty reel or an overtake, contacts are
        // ignored.
        if (this.harpoonHook.harpoonHookState.value != HarpoonHookState.FreeFlight) { return; }

        CarTriggerProvider provider = other.GetComponent<CarTriggerProvider>();
        if (provider == null) { return; }

        CarEntity carEntity = provider.Entity;
        // The hook passes through its own handler car.
        if (carEntity == this.harpoonHook.handler.value) { return; }

        if (carEntity.isRoll == true)
        {
            this.harpoonHook.ReplaceHarpoonHookState(HarpoonHookState.EmptyReel);
            this.harpoonHook.isHarpoonLaunch = false;
            return;
        }

        this.soundService.PlaySound("harpoon_hit");

        // Physics is switched off before reparenting, so the hook moves with the car body instead
        // of being simulated.
        this.rb.bodyType = UnityEngine.RigidbodyType2D.Kinematic;
        this.rb.velocity = UnityEngine.Vector2.zero;
        this.rb.simulated = false;
        this.rb.transform.parent = carEntity.bodyRotationRoot.value.transform;
        this.rb.MovePosition(carEntity.bodyRotationRoot.value.transform.position);

        this.harpoonHook.ReplaceParent(carEntity.bodyRotationRoot.value.transform, false);
        this.harpoonHook.ReplaceHarpoonHookState(HarpoonHookState.Overtake);
        this.transform.position += UnityEngine.Vector3.right;
        this.harpoonHook.AddTarget(carEntity);
        this.harpoonHook.AddTimeRemaining(this.harpoonHook.harpoonHook.info.duration);

        // Both cars get the same curve and time scale: slowdown for the target, acceleration for
        // the handler.
        Services.sharedInstance.CarsMotionService.ApplyNormalizedSpeedCurve(carEntity,
                this.harpoonHook.harpoonHook.info.normalizedCurve, this.harpoonHook.harpoonHook.info.slowdown,
                this.harpoonHook.harpoonHook.info.timeScale, CardType.Harpoon);

        Services.sharedInstance.CarsMotionService.ApplyNormalizedSpeedCurve(this.harpoonHook.handler.value,
                this.harpoonHook.harpoonHook.info.normalizedCurve, this.harpoonHook.harpoonHook.info.acceleration,
                this.harpoonHook.harpoonHook.info.timeScale, CardType.Harpoon);

        this.harpoonHook.isHarpoonLaunch = false;

        Services.sharedInstance.AbilityResultService.CreateAbilityResultWithSuccess(
                AbilityResultSuccessComponent.Type.Success, this.harpoonHook.handler.value, carEntity, CardType.Harpoon, false);
    }
}
