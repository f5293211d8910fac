/*
 * Entity contract for an ability-target component that holds an AbilityEntity and can be added,
 * replaced or removed.
 */
using UnityEngine;

public interface IAbilityTargetEntity {
    AbilityTargetComponent abilityTarget { get; }
    bool hasAbilityTarget { get; }
    void AddAbilityTarget(AbilityEntity newValue);
    void ReplaceAbilityTarget(AbilityEntity newValue);
    void RemoveAbilityTarget();
}
