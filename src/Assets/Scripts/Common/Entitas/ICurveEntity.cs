/*
 * Entity contract for a curve component holding a Unity AnimationCurve, with add, replace and
 * remove.
 */
using UnityEngine;

public interface ICurveEntity {
    CurveComponent curve { get; }
    bool hasCurve { get; }
    void AddCurve(AnimationCurve newValue);
    void ReplaceCurve(AnimationCurve newValue);
    void RemoveCurve();
}
