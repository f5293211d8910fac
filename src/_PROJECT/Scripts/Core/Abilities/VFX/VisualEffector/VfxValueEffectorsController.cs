/*
 * Fans one value out to a list of effector and particle-system pairs set in the inspector.
 * Separately, all child particle systems found in Awake can have their emission zeroed at once.
 */
using UnityEngine;
using Sirenix.OdinInspector;

public class VfxValueEffectorsController : SerializedMonoBehaviour {
    [ListDrawerSettings(Expanded = true, DraggableItems = false)]
    [SerializeField]
    [Required]
    VfxValueEffectorDef[] effectors;

    ParticleSystem[] allSystems;

    void Awake() {
        allSystems = gameObject.GetComponentsInChildren<ParticleSystem>();
    }

    public void SetValue(float value) {
        for (int i = 0; i < effectors.Length; i++) {
            effectors[i].effector.OnValue(effectors[i].system, value);
        }
    }

    public void SetZeroEmission() {
        VfxService.SetZeroEmission(allSystems);
    }
}
