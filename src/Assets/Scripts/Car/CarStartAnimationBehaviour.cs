/*
 * Plays the start animation chosen by the car's start type. When the start-type component is added
 * or replaced, the previous animation is destroyed, and a SlipWheels, WorkEngine or
 * ExhaustPipeShot animation is built from the serialized scene references and played. When the
 * component is removed, the animation is only stopped; the instance is released by the next start
 * type or at teardown. At most one animation object is held at a time.
 */
using System.Collections.Generic;
using Entitas;
using Sirenix.OdinInspector;
using UnityEngine;

public class CarStartAnimationBehaviour : SerializedMonoBehaviour, IEventListener, ICarStartTypeListener, ICarStartTypeRemovedListener
{
    [Space]
    [SerializeField][Required] private Transform speedEmitter;

    [Space]
    [SerializeField][Required] private List<Transform> positionsVfxSmokeWheels;
    [SerializeField][Required] private List<Transform> patentsWheelRotationElements;
    [SerializeField][Required] private SpringJoint2D suspensionBack;

    [Space]
    [SerializeField][Required] private ConstantForce2D bodyRoot;

    private CarEntity carEntity;
    private CarEntity carEntityCarStartTypeListener;
    private CarEntity carEntityCarStartTypeRemovedListener;
    private ICarAnimation carAnimation;

    public void CreateListeners(IEntity entity)
    {
        carEntity = (CarEntity)entity;
        carEntity.AddCarStartTypeListener(this);
        carEntity.AddCarStartTypeRemovedListener(this);
    }

    public void DestroyListeners()
    {
        // Tears down any held animation before unregistering, so no effect outlives the listeners.
        DestroyAnimation();

        carEntity.RemoveCarStartTypeListener(this);
        carEntity.RemoveCarStartTypeRemovedListener(this);
    }

    public void OnCarStartType(CarEntity entity, StartType value)
    {
        // Destroying first keeps a change of start type from leaving the previous effect running
        // alongside the new one.
        DestroyAnimation();
        switch (value)
        {
            case StartType.SlipWheels:
                carAnimation = new SlipWheels(
                    positionsVfxSmokeWheels,
                    patentsWheelRotationElements,
                    suspensionBack,
                    carEntity);
                break;
            case StartType.WorkEngine:
                // WorkEngine takes its body force and pause time from the data for this car's type
                // rather than from the entity.
                CarWorkEngineAnimationInfo workEngineAnimationInfo = Data.Cars.GetCarData(carEntity.car.type).workEngineAnimationInfo;
                carAnimation = new WorkEngine(
                    bodyRoot,
                    workEngineAnimationInfo.constantBodyForce,
                    workEngineAnimationInfo.timelinePauseTime);
                break;
            case StartType.ExhaustPipeShot:
                carAnimation = new ExhaustPipeShot(speedEmitter, carEntity);
                break;
        }

        carAnimation.Play();
    }

    public void OnCarStartTypeRemoved(CarEntity entity)
    {
        // Stop leaves the instance held; Destroy happens later in DestroyAnimation.
        carAnimation.Stop();
    }

    private void DestroyAnimation()
    {
        // Returning early when nothing is held lets this run on every start-type change and at
        // teardown.
        if (carAnimation == null)
        {
            return;
        }

        carAnimation.Destroy();
        carAnimation = null;
    }
}
