/*
 * Serializable, Odin-grouped settings for a reward's rotation. flightPercentPath holds a fraction
 * of the flight path from 0 to 1, and isCustomDuration reveals an explicit duration field in the
 * inspector.
 */
using Sirenix.OdinInspector;
using UnityEngine;

[System.Serializable]
public struct RewardRotation {
    public bool isOpenedCard;

    [PropertySpace(SpaceBefore = 10)]
    [BoxGroup("RotateDuration"), PropertyRange(0f, 1f)]
    public float flightPercentPath;
    [BoxGroup("RotateDuration")]
    public bool isCustomDuration;
    [BoxGroup("RotateDuration"), ShowIf("isCustomDuration", true)]
    public float duration;

    /// <summary>
    /// isRotateBySpeed switches which fields the inspector shows: countTurns when it is false, or
    /// curveSpeed and maxSpeedDegreesRotate when it is true.
    /// </summary>
    [PropertySpace(SpaceBefore = 10)]
    [BoxGroup("RotateMethod")]
    public bool isRotateBySpeed;
    [BoxGroup("RotateMethod"), HideIf("isRotateBySpeed", true)]
    public int countTurns;
    [BoxGroup("RotateMethod"), ShowIf("isRotateBySpeed", true)]
    public AnimationCurve curveSpeed;
    [BoxGroup("RotateMethod"), ShowIf("isRotateBySpeed", true)]
    public float maxSpeedDegreesRotate;
}
