/*
 * Maps card types to the transforms where abilities appear, and registers itself as the emitter
 * entity's ability-root component between CreateListeners and DestroyListeners.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.Unity;
using Sirenix.OdinInspector;
using UnityEngine;

public sealed class AbilitiesRootEmitterBehaviour : SerializedMonoBehaviour, IEventListener, IAbilityRootEmitter
{
    [SerializeField] private Dictionary<CardType, Transform> abilitiesRoots;

    private EmitterEntity emitterEntity;

    public void CreateListeners(IEntity entity)
    {
        emitterEntity = (EmitterEntity)entity;
        emitterEntity.AddAbilityRootEmitter(this);
    }

    public void DestroyListeners()
    {
        emitterEntity.RemoveAbilityRootEmitter();
    }

    public Transform GetAppearAbilityRoot(CardType cardType)
    {
        // The dictionary indexer throws KeyNotFoundException for a card type with no entry.
        return abilitiesRoots[cardType];
    }
}
