/*
 * Keeps a launched drone following its handler car relative to the moving cars world.
 * CreateListeners seeds RelativePosition from the current transform so the first smoothing step
 * has a start value. The duration event turns following on, and its removal turns it off. While
 * following, Update smooth-damps the relative position toward the handler's offset, stores it, and
 * places the transform at the world position plus that offset.
 */
using Entitas.Unity;

public sealed class DroneMoveBehaviour : UnityEngine.MonoBehaviour, IEventListener,
        IAnyDroneDurationListener, IAnyDroneDurationRemovedListener
{
    private AbilityEntity drone;
    private UnityEngine.Vector3 curVelocity;
    private bool isDroneLaunched;

    public void CreateListeners(Entitas.IEntity entity)
    {
        this.drone = (AbilityEntity)entity;
        this.drone.AddAnyDroneDurationListener(this);
        this.drone.AddAnyDroneDurationRemovedListener(this);
        this.drone.AddRelativePosition(this.transform.position -
                Contexts.sharedInstance.motion.carsMotionWorldEntity.position.value);
    }

    public void DestroyListeners()
    {
        this.drone.RemoveAnyDroneDurationListener(this);
        this.drone.RemoveAnyDroneDurationRemovedListener(this);
        this.isDroneLaunched = false;
    }

    public void OnAnyDroneDuration(AbilityEntity entity, float time)
    {
        if (this.drone != entity) { return; }

        this.isDroneLaunched = true;
    }

    public void OnAnyDroneDurationRemoved(AbilityEntity entity)
    {
        if (this.drone != entity) { return; }

        this.isDroneLaunched = false;
    }

    private void Update()
    {
        if (this.isDroneLaunched == false) { return; }

        UnityEngine.Vector3 worldPosition = Contexts.sharedInstance.motion.carsMotionWorldEntity.position.value;
        UnityEngine.Vector3 handlerPosition = this.drone.handler.value.position.value;

        // The target is the handler's offset, with the drone's current world y added on the
        // vertical axis.
        UnityEngine.Vector3 relativePosition = UnityEngine.Vector3.SmoothDamp(this.drone.relativePosition.value,
                                                  handlerPosition - worldPosition +
                                                  (UnityEngine.Vector3.up * this.drone.position.value.y),
                                                  ref this.curVelocity,
                                                  this.drone.droneElement.info.catchUpTime,
                                                  this.drone.droneElement.info.catchUpSpeed);
        
        // Time scale blends the old and the smoothed offsets, so 0 freezes the drone and 1 uses
        // the smoothed value.
        if (this.drone.hasTimeScale == true)
        {
            relativePosition = UnityEngine.Vector3.Lerp(this.drone.relativePosition.value,
                    relativePosition, this.drone.timeScale.value);
        }

        this.drone.ReplaceRelativePosition(relativePosition);
        this.transform.position = relativePosition + worldPosition;
        this.drone.position.value = relativePosition + worldPosition;
    }
}
