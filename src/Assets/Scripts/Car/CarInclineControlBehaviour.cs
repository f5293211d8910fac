/*
 * Tilts the car while it drives by easing one wheel's spring distance toward a target from the car
 * data, and eases both springs back to their recorded defaults when the car is stopped or
 * airborne. CreateListeners records the defaults and creates a separate car entity holding this
 * view as its physics component, so CustomFixedUpdate is driven externally each fixed step and
 * must not run before CreateListeners. It also listens for speed boosts on the car entity and
 * answers each one with a random DOTween rotation of the body.
 */
using DG.Tweening;
using Entitas;
using Sirenix.OdinInspector;
using UnityEngine;

public sealed class CarInclineControlBehaviour : MonoBehaviour, ICarPhysicsControlView, IEventListener, ISpeedBoostListener
{
    [SerializeField] private SpringJoint2D springWheelFrontSpring;
    [SerializeField] private SpringJoint2D springWheelBackSpring;

    [SerializeField][Required] private Rigidbody2D bodyRoot;

    /// <summary>
    /// Holds the running boost tween; its final callback sets it back to null, so DestroyListeners
    /// kills only a sequence that is still playing.
    /// </summary>
    private Sequence speedBoostSequence;

    private CarGroundChecker carGroundChecker;
    private CarEntity carEntity;
    private CarEntity physicsUpdateEntity;

    /// <summary>
    /// Spring distances captured at CreateListeners; the reset branches ease back toward these
    /// values.
    /// </summary>
    private float defaultSpringDistanceBackWheel;
    private float defaultSpringDistanceFrontWheel;

    public void CreateListeners(IEntity entity)
    {
        defaultSpringDistanceBackWheel = springWheelBackSpring.distance;
        defaultSpringDistanceFrontWheel = springWheelFrontSpring.distance;

        // A fresh entity carries the physics component instead of the car entity itself.
        physicsUpdateEntity = Contexts.sharedInstance.car.CreateEntity();
        physicsUpdateEntity.AddCarPhysics(this);
        carEntity = (CarEntity)entity;
        carEntity.AddSpeedBoostListener(this);
    }

    public void DestroyListeners()
    {
        physicsUpdateEntity.Destroy();
        carEntity.RemoveSpeedBoostListener(this);

        if (speedBoostSequence != null)
        {
            speedBoostSequence.Kill();
        }
    }

    public void CustomFixedUpdate(float fixedDeltaTime)
    {
        CarPhysicsInfo carPhysicsInfo = carEntity.car.data.Physics;

        // Reset branch: no motion component, speed near zero, or the body ray finds no ground.
        // With speedNormalPos 5 and a step of 0.02, t is 0.1, so each step closes 10% of the
        // remaining gap; Lerp clamps t at 1.
        if (!carEntity.hasMotionMoving || Mathf.Approximately(carEntity.motionMoving.speed, 0) || !carGroundChecker.IsGroundedCar)
        {
            springWheelFrontSpring.distance = Mathf.Lerp(springWheelFrontSpring.distance, defaultSpringDistanceFrontWheel, carPhysicsInfo.speedNormalPos * fixedDeltaTime);
            springWheelBackSpring.distance = Mathf.Lerp(springWheelBackSpring.distance, defaultSpringDistanceBackWheel, carPhysicsInfo.speedNormalPos * fixedDeltaTime);

            return;
        }

        // Reversing: the back spring moves toward distanceBetweenWheelAndBody at speedIncline, and
        // the front spring moves back toward its default.
        if (carEntity.motionMoving.speed < 0)
        {
            if (!Mathf.Approximately(springWheelFrontSpring.distance, defaultSpringDistanceBackWheel))
            {
                springWheelFrontSpring.distance = Mathf.Lerp(springWheelFrontSpring.distance, defaultSpringDistanceFrontWheel, carPhysicsInfo.speedNormalPos * fixedDeltaTime);
            }

            springWheelBackSpring.distance = Mathf.Lerp(springWheelBackSpring.distance, carPhysicsInfo.distanceBetweenWheelAndBody, carPhysicsInfo.speedIncline * fixedDeltaTime);

            return;
        }
      
        // Driving forward mirrors the reverse case: the front spring takes the incline target and
        // the back spring returns to its default.
        if (carEntity.motionMoving.speed > 0)
        {
            if (!Mathf.Approximately(springWheelBackSpring.distance, defaultSpringDistanceBackWheel))
            {
                springWheelBackSpring.distance = Mathf.Lerp(springWheelBackSpring.distance, defaultSpringDistanceBackWheel, carPhysicsInfo.speedNormalPos * fixedDeltaTime);
            }

            springWheelFrontSpring.distance = Mathf.Lerp(springWheelFrontSpring.distance, carPhysicsInfo.distanceBetweenWheelAndBody, carPhysicsInfo.speedIncline * fixedDeltaTime);
        }
    }

    public void OnSpeedBoost(CarEntity entity)
    {
        Vector2 angle = Data.Cars.Angle;
        // Float Random.Range picks a duration between the configured min and max, both ends
        // included.
        float timeTop = UnityEngine.Random.Range(Data.Cars.TimeTop.x, Data.Cars.TimeTop.y);
        float timeBottom = UnityEngine.Random.Range(Data.Cars.TimeBottom.x, Data.Cars.TimeBottom.y);
        Ease easeTop = Data.Cars.EaseTop;
        Ease easeBottom = Data.Cars.EaseBottom;

        // Rigidbody2D.rotation is in degrees, so the tween adds a random angle from the configured
        // range to the current tilt and later returns to it.
        float startValue = bodyRoot.rotation;
        float endValue = startValue + UnityEngine.Random.Range(angle.x, angle.y);

        // A zero or negative top time skips the boost animation entirely, even when a bottom time
        // is set.
        if (timeTop > 0)
        {
            speedBoostSequence = DOTween.Sequence();
            speedBoostSequence.Append(bodyRoot.DORotate(endValue, timeTop).SetEase(easeTop));
            if (timeBottom > 0)
                speedBoostSequence.Append(bodyRoot.DORotate(startValue, timeBottom).SetEase(easeBottom));
            speedBoostSequence.AppendCallback(() => speedBoostSequence = null);
        }
    }

    private void Awake()
    {
        carGroundChecker = GetComponent<CarGroundChecker>();
    }

    private void ChangeFrequencyValue(WheelJoint2D wheelJoint, float frequency, float dampingRatio)
    {
        // JointSuspension2D is a struct, so it is copied, edited and assigned back; editing the
        // property's fields directly would not change the joint.
        JointSuspension2D jointSuspension2D = wheelJoint.suspension;
        jointSuspension2D.frequency = frequency;
        jointSuspension2D.dampingRatio = dampingRatio;
        wheelJoint.suspension = jointSuspension2D;
    }

    private void SetSpringAutoDistance(bool isAuto)
    {
        springWheelFrontSpring.autoConfigureDistance = isAuto;
        springWheelBackSpring.autoConfigureDistance = isAuto;
    }
}
