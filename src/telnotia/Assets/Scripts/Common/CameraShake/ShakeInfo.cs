/*
 * Shake parameters: duration, strength, vibrato, and randomness limited to 0–90 in the inspector.
 */
using UnityEngine;

public struct ShakeInfo {
    public float duration;
    public float strength;
    public int vibrato;

    [Range(0f, 90f)]
    public float randomness;
}
