/*
 * Asset mapping scale types to ScaleData assets; GetScaleData returns null when a type has no
 * entry instead of throwing.
 */
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "Scales Data", menuName = "Data/Scales/Scales Data")]
public sealed class ScalesData : SerializedScriptableObject
{
    [SerializeField]
    private Dictionary<ScaleType, ScaleData> scalesData;

    public ScaleData GetScaleData(ScaleType scaleType)
    {
        ScaleData data = null;
        return scalesData.TryGetValue(scaleType, out data) ? data : null;
    }
}
