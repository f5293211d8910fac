/*
 * Each frame, passes the cars' world speed to the effectors controller on this object, scaled by
 * the world entity's time scale when it has one and by 1 otherwise.
 */
using UnityEngine;

[RequireComponent(typeof(VfxValueEffectorsController))]
public class VfxValueEffectorValueFromMotionWorldSpeedBehaviour : MonoBehaviour {
    MotionContext motionContext;
    VfxValueEffectorsController controller;

    void Awake() {
        motionContext = Contexts.sharedInstance.motion;
        controller = GetComponent<VfxValueEffectorsController>();
    }

    void Update() {
        var worldSpeedEntity = motionContext.carsMotionWorldEntity;
        var st = worldSpeedEntity.carsMotionWorld.speed * ( !worldSpeedEntity.hasTimeScale ? 1f : worldSpeedEntity.timeScale.value );

        controller.SetValue(st);
    }
}
