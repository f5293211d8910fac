/*
 * Applies the car's physics settings from its data once, when listeners are created. These
 * settings are the body and wheel masses, the suspension frequency and damping of whichever wheel
 * joints are assigned, and a constant downward force. It registers itself as the car entity's
 * physics component, while its per-step and teardown methods do nothing.
 */
using Entitas;
using UnityEngine;

public class CarPhysicsControlView : MonoBehaviour, ICarPhysicsControlView, IEventListener
{
    [SerializeField] private ConstantForce2D constantForce;
    [SerializeField] private WheelJoint2D frontWheelJoint;
    [SerializeField] private WheelJoint2D backWheelJoint;

    [SerializeField] private Rigidbody2D rigidbodyCar;
    [SerializeField] private Rigidbody2D rigidbodyFrontWheel;
    [SerializeField] private Rigidbody2D rigidbodyBackWheel;

    private CarEntity physicsUpdateEntity;
    private CarEntity carEntity;
    private Vector2 positionTemp;

    public void CreateListeners(IEntity entity)
    {
        carEntity = (CarEntity)entity;
        carEntity.AddCarPhysics(this);

        CarData carData = carEntity.car.data;

        rigidbodyCar.mass = carData.Physics.carMass;
        rigidbodyFrontWheel.mass = carData.Physics.wheelMass;
        rigidbodyBackWheel.mass = carData.Physics.wheelMass;

        // Wheel joints are optional; an unassigned joint is skipped.
        if (frontWheelJoint != null)
        {
            ChangeFrequencyValue(frontWheelJoint, carData.Physics.frequencyWheels, carData.Physics.suspensionDampingRatio);
        }

        if (backWheelJoint != null)
        {
            ChangeFrequencyValue(backWheelJoint, carData.Physics.frequencyWheels, carData.Physics.suspensionDampingRatio);
        }

        // Taking the absolute value and negating always points the force down; a data value of 30
        // or -30 both give (0, -30).
        constantForce.force = Vector2.up * -Mathf.Abs(carData.Physics.constantForceDown);
    }

    public void DestroyListeners()
    {
        
    }

    public void CustomFixedUpdate(float fixedDeltaTime)
    {
       
    }

    private void ChangeFrequencyValue(WheelJoint2D wheelJoint, float frequency, float dampingRatio)
    {
        // The suspension struct must be copied, changed and written back for the joint to take the
        // new values.
        JointSuspension2D jointSuspension2D = wheelJoint.suspension;
        jointSuspension2D.frequency = frequency;
        jointSuspension2D.dampingRatio = dampingRatio;
        wheelJoint.suspension = jointSuspension2D;
    }
}
