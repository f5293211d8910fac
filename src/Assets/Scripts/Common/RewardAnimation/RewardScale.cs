/*
 * Serializable reward scale settings: a flight-path fraction from 0 to 1 and a scale curve.
 */
using Sirenix.OdinInspector;
using UnityEngine;

[System.Serializable]
public struct RewardScale {
    [PropertyRange(0f, 1f)]
    public float flightPercentPath;
    public AnimationCurve scaleCurve;
}
