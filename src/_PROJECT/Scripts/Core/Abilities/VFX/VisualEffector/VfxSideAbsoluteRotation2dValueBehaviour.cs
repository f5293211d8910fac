/*
 * Feeds the effectors a value derived from the Z rotation, folded into 0..90 and negated when Z is
 * past 180°; for example, 30° gives 30, 120° gives 60 and 200° gives -20.
 */
using UnityEngine;

[RequireComponent(typeof(VfxValueEffectorsController))]
public class VfxSideAbsoluteRotation2dValueBehaviour : MonoBehaviour {
    VfxValueEffectorsController controller;

    void Awake() {
        controller = GetComponent<VfxValueEffectorsController>();
    }

    void Update() {
        var y = transform.eulerAngles.z;
        var yaw = y % 180f;
        var fakeAngle = GetModulus((yaw <= 90f ? 1f : -1f) * yaw, 90f);

        if (y > 180f) {
            fakeAngle *= -1f;
        }
        controller.SetValue(fakeAngle);
    }

    /// <summary>
    /// A modulus that stays non-negative for negative x; for example, -120 mod 90 gives 60.
    /// </summary>
    float GetModulus(float x, float m)
    {
        return (x % m + m) % m;
    }
}
