/*
 * Sets up UI for one car. It creates the health-bar UI entity with an asset, a parent and a
 * handler pointing at the car. It then repositions floating damage and healing number views that
 * belong to this car under the same UI parent. A separate UI-context entity carries the any-damage
 * and any-healing listeners, and DestroyListeners flags it for destruction instead of destroying
 * it immediately.
 */
using Entitas;
using Sirenix.OdinInspector;
using UnityEngine;

public class CarUiHandler : MonoBehaviour, IEventListener, IAnyCarIncomingDamageListener,
    IAnyCarHealingListener
{
    [SerializeField, Required]
    private Transform uiParent;

    private CarEntity carEntity;
    private UiEntity uiListener;

    #region IEventListener implementation

    public void CreateListeners(IEntity entity)
    {
        carEntity = (CarEntity) entity;
        
        var uiEntity = Contexts.sharedInstance.ui.CreateEntity();
        uiEntity.AddAsset(Data.Assets.carUiElements[CarUiType.HealthBar]);
        uiEntity.AddParent(uiParent, false);
        uiEntity.AddHandler(carEntity);

        uiListener = Contexts.sharedInstance.ui.CreateEntity();
        uiListener.AddAnyCarIncomingDamageListener(this);
        uiListener.AddAnyCarHealingListener(this);
    }

    public void DestroyListeners()
    {
        uiListener.isDestroyed = true;
    }
    #endregion

    #region IAnyCarIncomingDamageListener
    public void OnAnyCarIncomingDamage(UiEntity entity, float value)
    {
        // These events fire for every car's numbers, so views whose handler is another car are
        // left alone.
        if (entity.handler.value != carEntity) return;
        
        entity.view.value.SetParent(uiParent, false);
        entity.view.value.Transform.localPosition = new Vector3(0, Data.Cars.carDamages.yOffset, 0);
        // Starting at scale zero keeps the number invisible until its own tween scales it up.
        entity.view.value.Transform.localScale = Vector3.zero;
    }
    #endregion

    #region IAnyCarHealingListener
    public void OnAnyCarHealing(UiEntity entity, float value)
    {
        if (entity.handler.value != carEntity) return;
        
        entity.view.value.SetParent(uiParent, false);
        // Healing numbers use the same height but are shifted left by xOffset, so they sit apart
        // from damage numbers, which are placed at x 0.
        entity.view.value.Transform.localPosition = new Vector3(-Data.Cars.carDamages.xOffset, Data.Cars.carDamages.yOffset, 0);
        entity.view.value.Transform.localScale = Vector3.zero;
    }
    #endregion
}
