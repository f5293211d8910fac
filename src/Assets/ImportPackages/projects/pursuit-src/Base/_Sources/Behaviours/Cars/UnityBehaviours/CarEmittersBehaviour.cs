/*
 * Attaches emitter views to a car. Each time the car's emitters component changes, every emitter
 * entity gets a parent from the inspector's per-type roots and an asset path looked up by car type
 * and emitter type. The view service then creates its view in the emitter context. The listener
 * sits on the car entity itself and is removed in DestroyListeners.
 */
using System.Collections.Generic;
using Entitas;
using Sirenix.OdinInspector;
using UnityEngine;

public class CarEmittersBehaviour : SerializedMonoBehaviour, IEventListener, ICarEmittersListener
{
    #region Private fields
    [SerializeField]
    private Dictionary<EmitterType, Transform> emitterRoots;

    private EmitterContext emitterContext;
    
    private IViewService viewService;
    
    private CarEntity carEntity;
    #endregion

    #region IEventListener implementation
    public void CreateListeners(IEntity entity)
    {
        emitterContext = Contexts.sharedInstance.emitter;
        viewService = Services.sharedInstance.ViewService;
        
        carEntity = (CarEntity) entity;
        
        carEntity.AddCarEmittersListener(this);
    }

    public void DestroyListeners()
    {
        carEntity.RemoveCarEmittersListener(this, true);
    }
    #endregion

    #region ICarEmittersListener implementation
    public void OnCarEmitters(CarEntity entity, Dictionary<EmitterType, EmitterEntity> value)
    {
        foreach (var pair in value)
        {
            var assetPathsData = Data.Assets;
            
            var serviceType = pair.Key;
            var emitterEntity = pair.Value;

            // Both lookups use dictionary indexers, so the inspector roots and the car type's
            // asset data need an entry for every emitter type that appears in the event.
            emitterEntity.AddParent(emitterRoots[serviceType], false);
            emitterEntity.AddAsset(assetPathsData.cars[entity.car.type].emitters[serviceType]);
            viewService.CreateView(emitterContext, emitterEntity);
        }
    }
    #endregion
}
