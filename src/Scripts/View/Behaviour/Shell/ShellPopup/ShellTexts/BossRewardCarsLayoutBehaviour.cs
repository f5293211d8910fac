/*
 * Moves a car's view under root when that car's UiHandler event names the UI entity this behaviour
 * was bound to. CreateListeners stores that entity and puts the listener on a new car entity,
 * which DestroyListeners destroys.
 */
using Entitas;
using UnityEngine;

public class BossRewardCarsLayoutBehaviour : MonoBehaviour, IEventListener, ICarAnyUiHandlerListener
{
    [SerializeField]
    private Transform root;
    
    private UiEntity uiEntity;

    private CarEntity carListener;

    public void CreateListeners(Entitas.IEntity entity)
    {
        uiEntity = (UiEntity) entity;

        carListener = Contexts.sharedInstance.car.CreateEntity();
        carListener.AddCarAnyUiHandlerListener(this);
    }

    public void DestroyListeners()
    {
        carListener.Destroy();
    }
    
    public void OnAnyUiHandler(CarEntity entity, UiEntity handler)
    {
        // Cars without a view, or handled by another UI entity, stay where they are.
        if (!entity.hasView || !uiEntity.Equals(handler))
        {
            return;
        }

        entity.view.value.SetParent(root, false);
    }
}
