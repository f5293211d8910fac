/*
 * Lifts a drone at launch. The launch event tweens y from the current world height to 4.5 over
 * 1.25 s. While DroneLaunch is present, Update moves the transform to that height, keeping x and
 * z. It then syncs the entity's position and its offset from the cars motion world.
 */
using DG.Tweening;
using Entitas.Unity;

public sealed class DroneLaunchBehaviour : UnityEngine.MonoBehaviour, IEventListener, IAnyDroneLaunchListener
{
    private AbilityEntity droneEntity;
    private float y;

    public void CreateListeners(Entitas.IEntity entity)
    {
        this.droneEntity = (AbilityEntity)entity;
        this.droneEntity.AddAnyDroneLaunchListener(this);
    }

    public void DestroyListeners()
    {
    }

#region Listeners

    public void OnAnyDroneLaunch(AbilityEntity drone, float time)
    {
        if (this.droneEntity != drone) { return; }

        this.y = this.transform.position.y;
        DOTween.To(() => this.y, x => this.y = x, 4.5F, 1.25F);
    }

#endregion

    private void Update()
    {
        if (this.droneEntity.hasDroneLaunch == false) { return; }

        UnityEngine.Vector3 targetPosition;
        UnityEngine.Vector3 curPosition = this.transform.position;
        targetPosition = new UnityEngine.Vector3(curPosition.x, this.y, this.transform.position.z);

        if (this.droneEntity.hasTimeScale == true)
        {
            // With a time scale, only that fraction of the gap is covered per frame: 0.25 closes a
            // quarter of it.
            targetPosition = UnityEngine.Vector3.Lerp(this.transform.position,
                    targetPosition, this.droneEntity.timeScale.value);
        }

        this.transform.position = targetPosition;
        this.droneEntity.position.value = this.transform.position;
        this.droneEntity.ReplaceRelativePosition(this.transform.position -
                Contexts.sharedInstance.motion.carsMotionWorldEntity.position.value);
    }
}
