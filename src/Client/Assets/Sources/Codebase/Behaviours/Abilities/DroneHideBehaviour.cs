/*
 * Moves a drone down and out of view once its duration ends. The duration-removed event adds
 * DroneHide with the info's hide time. The hide event tweens the stored height y from the current
 * world y to -1.25 over 0.75 s. While DroneHide is present, Update eases the drone's offset from
 * the cars motion world toward the handler's offset plus y. It then writes both the relative and
 * the world position back to the entity.
 */
using DG.Tweening;
using Entitas.Unity;

public sealed class DroneHideBehaviour : UnityEngine.MonoBehaviour, IEventListener, IAnyDroneDurationRemovedListener, IAnyDroneHideListener
{
    private AbilityEntity droneEntity;
    private UnityEngine.Vector2 hideSpeed;
    private UnityEngine.Vector3 curVelocity;
    private float y;

    public void CreateListeners(Entitas.IEntity entity)
    {
        this.droneEntity = (AbilityEntity)entity;
        this.droneEntity.AddAnyDroneDurationRemovedListener(this);
        this.droneEntity.AddAnyDroneHideListener(this);
    }

    public void DestroyListeners()
    {
    }

    public void OnAnyDroneDurationRemoved(AbilityEntity drone)
    {
        if (this.droneEntity.Equals(drone) == false) { return; }

        drone.ReplaceDroneHide(drone.droneElement.info.hideTime);
    }

    public void OnAnyDroneHide(AbilityEntity drone, float time)
    {
        if (this.droneEntity.Equals(drone) == false) { return; }
        
        this.y = this.transform.position.y;
        // The tween only changes the field; Update applies it each frame.
        DOTween.To(() => this.y, x => this.y = x, -1.25F, 0.75F);
    }

    private void Update()
    {
        if (this.droneEntity.hasDroneHide == false) { return; }

        UnityEngine.Vector3 worldPosition = Contexts.sharedInstance.motion.carsMotionWorldEntity.position.value;
        UnityEngine.Vector3 handlerPosition = this.droneEntity.handler.value.position.value;
        UnityEngine.Vector3 relativePosition = UnityEngine.Vector3.SmoothDamp(this.droneEntity.relativePosition.value,
                                                  handlerPosition - worldPosition + (UnityEngine.Vector3.up * this.y),
                                                  ref this.curVelocity,
                                                  this.droneEntity.droneElement.info.catchUpTime,
                                                  this.droneEntity.droneElement.info.catchUpSpeed);

        // Time scale scales the step: at 0.5 the drone covers half the distance toward the
        // smoothed position.
        if (this.droneEntity.hasTimeScale == true)
        {
            relativePosition = UnityEngine.Vector3.Lerp(this.droneEntity.relativePosition.value,
                    relativePosition, this.droneEntity.timeScale.value);
        }

        this.droneEntity.ReplaceRelativePosition(relativePosition);
        this.transform.position = relativePosition + worldPosition;
        // Position is written in place rather than through Replace, so no position-changed event
        // is raised.
        this.droneEntity.position.value = relativePosition + worldPosition;
    }
}
