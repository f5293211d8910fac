/*
 * Entity contract for an ability-handler component that references an AbilityEntity, with add,
 * replace and remove.
 */
using UnityEngine;

public interface IAbilityHandlerEntity {
    AbilityHandlerComponent abilityHandler { get; }
    bool hasAbilityHandler { get; }
    void AddAbilityHandler(AbilityEntity newValue);
    void ReplaceAbilityHandler(AbilityEntity newValue);
    void RemoveAbilityHandler();
}
