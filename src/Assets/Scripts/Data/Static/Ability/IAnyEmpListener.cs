/*
 * Callback OnAnyEmp, whose only argument is the AbilityEntity.
 */
using UnityEngine;

public interface IAnyEmpListener {
    void OnAnyEmp(AbilityEntity entity);
}
