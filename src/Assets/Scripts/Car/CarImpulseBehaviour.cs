/*
 * Turns impulse and torque values pushed onto the car entity into instant forces on one rigidbody,
 * by registering itself as that entity's listener for both.
 */
using Entitas;
using UnityEngine;

public sealed class CarImpulseBehaviour : MonoBehaviour, IEventListener, ICarImpulseListener, ICarTorqueListener
{
    [SerializeField] private Rigidbody2D impulseBody;

    private CarEntity carEntity;

    public void CreateListeners(IEntity entity)
    {
        carEntity = (CarEntity)entity;
        carEntity.AddCarImpulseListener(this);
        carEntity.AddCarTorqueListener(this);
    }

    public void DestroyListeners()
    {
    }

    public void OnCarImpulse(CarEntity entity, Vector2 value)
    {
        // Impulse mode applies the value as an immediate change of momentum, independent of the
        // fixed timestep.
        impulseBody.AddForce(value, ForceMode2D.Impulse);
    }

    public void OnCarTorque(CarEntity entity, float value)
    {
        impulseBody.AddTorque(value, ForceMode2D.Impulse);
    }
}
