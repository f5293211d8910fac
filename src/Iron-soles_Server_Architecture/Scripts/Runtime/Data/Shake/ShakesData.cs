/*
 * Asset exposing a public dictionary from shake type to its ShakeInfo settings.
 */
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "Shakes Data", menuName = "Data/Shakes/Shakes Data")]
public sealed class ShakesData : SerializedScriptableObject
{
    public Dictionary<ShakeType, ShakeInfo> shakes;
}
