/*
 * Moves ability trail views onto per-card-type anchor transforms of the owning car. One
 * ability-context entity carries the any-trail listener from CreateListeners until
 * DestroyListeners. Each event is filtered to abilities whose handler is this car.
 */
using System.Collections.Generic;
using Entitas;
using Sirenix.OdinInspector;
using UnityEngine;

public sealed class CarAbilityTrailBehaviour : SerializedMonoBehaviour, IEventListener, IAnyAbilityTrailListener
{
    #region Private fields
    [SerializeField]
    private Dictionary<CardType, Transform> trailRoots;

    private CarEntity carEntity;
    private AbilityEntity abilityListener;
    #endregion

    #region IEventListener implementation

    public void CreateListeners(IEntity entity)
    {
        carEntity = (CarEntity) entity;
        abilityListener = Contexts.sharedInstance.ability.CreateEntity();
        abilityListener.AddAnyAbilityTrailListener(this);
    }

    public void DestroyListeners()
    {
        abilityListener.Destroy();
    }
    #endregion

    #region IAnyAbilityTrailListener
    public void OnAnyAbilityTrail(AbilityEntity entity, CardType type)
    {
        if (carEntity != entity.handler.value) return;
        
        // The card type indexes the inspector-filled trailRoots dictionary, so a card type with no
        // entry there makes the indexer throw.
        entity.view.value.SetPosition(trailRoots[type].position);
    }
    #endregion
}
