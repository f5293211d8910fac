/*
 * Serializable reward bounce settings: a Vector2 indentation plus its ScaleData.
 */
using UnityEngine;

[System.Serializable]
public struct RewardBounce {
    public Vector2 indentation;
    public ScaleData scaleData;
}
