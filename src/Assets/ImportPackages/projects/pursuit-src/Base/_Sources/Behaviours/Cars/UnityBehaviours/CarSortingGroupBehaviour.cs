/*
 * Copies a car's sorting order into a SortingGroup each time the car's sorting order component
 * changes. The listener is registered on the car entity in CreateListeners.
 */
using Entitas;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Rendering;

public sealed class CarSortingGroupBehaviour : MonoBehaviour, IEventListener, ICarSortingOrderListener
{
    #region Private fields
    [SerializeField, Required]
    private SortingGroup sortingGroup;

    private CarEntity carEntity;
    #endregion
    
    #region IEventListener implementation

    public void CreateListeners(IEntity entity)
    {
        carEntity = (CarEntity)entity;
        
        carEntity.AddCarSortingOrderListener(this);
    }

    public void DestroyListeners()
    {
    }
    #endregion
    
    #region ICarSortingOrderListener implementation
    public void OnCarSortingOrder(CarEntity entity, int value)
    {
        sortingGroup.sortingOrder = value;
    }

    #endregion
}
