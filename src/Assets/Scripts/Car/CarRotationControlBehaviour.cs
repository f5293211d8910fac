/*
 * Rights a tipped car. When exactly one wheel is grounded, or the body is on the ground at the
 * flipped-on-back angle, a timer counts down, and at zero a clockwise impulse torque scaled by the
 * current tilt is applied. In any other state the timer is reset to the full delay. Like the
 * incline view, it creates its own entity holding itself as the physics component, so
 * CustomFixedUpdate is called externally after CreateListeners, and Awake takes the ground checker
 * that RequireComponent guarantees.
 */
using Entitas;
using UnityEngine;

[RequireComponent(typeof(CarGroundChecker))]
    public class CarRotationControlBehaviour : MonoBehaviour, ICarPhysicsControlView, IEventListener
    {
        private CarGroundChecker carGroundChecker;
        private CarEntity carEntity;
        private CarEntity physicsUpdateEntity;

        private float timeLeftToRotate;

        public void CreateListeners(IEntity entity)
        {
            carEntity = (CarEntity)entity;

            physicsUpdateEntity = Contexts.sharedInstance.car.CreateEntity();
            physicsUpdateEntity.AddCarPhysics(this);
        }

        public void DestroyListeners()
        {
            physicsUpdateEntity.Destroy();
        }

        public void CustomFixedUpdate(float fixedDeltaTime)
        {
            CarPhysicsInfo carPhysicsInfo = carEntity.car.data.Physics;

            // The timer resets when the car is upright (both wheels grounded) or fully airborne
            // without lying on its back.
            if (!carGroundChecker.IsFrontOrBackWheelOnGround &&
                !IsFlippedOnBack(
                    carGroundChecker.IsGroundedCar,
                    carGroundChecker.CarRigid.transform.eulerAngles.z,
                    carPhysicsInfo.angleFlipedOnBackCar,
                    carPhysicsInfo.offsetAngleRange))
            {
                if (!Mathf.Approximately(timeLeftToRotate, carPhysicsInfo.secondsToRotation))
                {
                    timeLeftToRotate = carPhysicsInfo.secondsToRotation;
                }

                return;
            }

            // Once the countdown runs out, a single push is applied and the delay restarts, so
            // pushes repeat every secondsToRotation while the car stays tipped.
            if (timeLeftToRotate <= 0)
            {
                float calculatedForceRotate = GetCalculatedForceRotate(
                    carGroundChecker.CarRigid.transform.eulerAngles.z,
                    carPhysicsInfo.forceRotationCar,
                    carPhysicsInfo.angleFlipedOnBackCar,
                    carPhysicsInfo.offsetAngleRange);

                // Negative torque turns clockwise in Unity 2D, so the push always rotates the same
                // way whatever the sign of the computed force.
                carGroundChecker.CarRigid.AddTorque(-Mathf.Abs(calculatedForceRotate), ForceMode2D.Impulse);
                timeLeftToRotate = carPhysicsInfo.secondsToRotation;

                return;
            }

            // The countdown advances only while the car stays in a tipped state.
            timeLeftToRotate -= fixedDeltaTime;
        }

        private void Awake()
        {
            carGroundChecker = GetComponent<CarGroundChecker>();
        }

        private bool IsFlippedOnBack(bool isGround, float degrees, float angleFlipBack, float offsetRangeCheck)
        {
            // Requires both a body ground hit and a z angle, in 0 to 360 degrees, inside the flip
            // angle plus or minus the offset.
            return isGround && IsInRange(degrees, angleFlipBack - offsetRangeCheck, angleFlipBack + offsetRangeCheck);
        }

        private bool IsInRange(float value, float minRange, float maxRange)
        {
            return minRange <= value && value <= maxRange;
        }

        /// <summary>
        /// Within the flipped range the full force is returned; otherwise the force scales with the
        /// angle. For example, flip 180, offset 30 and force 10 give 75 degrees → 75/150 × 10 = 5.
        /// </summary>
        private float GetCalculatedForceRotate(float currentDegrees, float forceRotationCar, float angleFlippedBack, float offsetAngleRange)
        {
            if (IsInRange(currentDegrees, angleFlippedBack - offsetAngleRange, angleFlippedBack + offsetAngleRange))
            {
                return forceRotationCar;
            }

            if (currentDegrees > angleFlippedBack + offsetAngleRange)
            {
                // Angles past the range are mirrored, so tilts either way are measured from
                // upright; 300 degrees becomes 60, giving 60/150 × 10 = 4.
                currentDegrees = 360 - currentDegrees;
            }

            return (currentDegrees / (angleFlippedBack - offsetAngleRange)) * forceRotationCar;
        }
}
