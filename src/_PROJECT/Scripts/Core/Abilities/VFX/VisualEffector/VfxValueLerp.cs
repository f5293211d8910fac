/*
 * Maps a value onto minValue..maxValue by its position between minTime and maxTime. Mathf.Lerp
 * clamps, so with times 0..10 and values 1..3, 5 gives 2 and 20 gives 3.
 */
using System;
using UnityEngine;
using Sirenix.OdinInspector;

[Serializable]
[InlineProperty]
public struct VfxValueLerp {
    [SerializeField]
    float minValue;
    [SerializeField]
    float minTime;
    [SpaceAttribute]
    [SerializeField]
    float maxValue;
    [SerializeField]
    float maxTime;

    public float GetValue(float time) {
        float t = (time - minTime) / ( maxTime - minTime );
        return Mathf.Lerp(minValue, maxValue, t);
    }
}
