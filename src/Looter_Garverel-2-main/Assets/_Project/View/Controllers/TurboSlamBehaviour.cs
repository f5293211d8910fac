/*
 * Enables the slam colliders only while the car has the turbo slam component. They start off in
 * Awake, switch on when the component is added, and switch off when it is removed.
 */
using Entitas;
using UnityEngine;

public sealed class TurboSlamBehaviour : MonoBehaviour, IEventListener, ITurboSlamListener, ITurboSlamRemovedListener
{
    [SerializeField]
    private GameObject collidersRoot;

    private CarEntity carEntity;
    
    public void CreateListeners(IEntity entity)
    {
        // The cast throws if the entity is not a CarEntity.
        carEntity = (CarEntity)entity;
        carEntity.AddTurboSlamListener(this);
        carEntity.AddTurboSlamRemovedListener(this);
    }

    public void DestroyListeners()
    {
        carEntity.RemoveTurboSlamListener(this);
        carEntity.RemoveTurboSlamRemovedListener(this);
    }

    public void OnTurboSlam(CarEntity entity)
    {
        collidersRoot.SetActive(true);
    }

    public void OnTurboSlamRemoved(CarEntity entity)
    {
        collidersRoot.SetActive(false);
    }

    private void Awake()
    {
        collidersRoot.SetActive(false);
    }
}
