/*
 * Asset mapping each rarity type to its RarityData; GetRarityData returns null for a rarity that
 * has no entry instead of throwing.
 */
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "Rarities Data", menuName = "Data/Rarities/Rarities Data")]
public sealed class RaritiesData : SerializedScriptableObject
{
    [SerializeField]
    private Dictionary<RarityType, RarityData> rarities;

    public RarityData GetRarityData(RarityType type)
    {
        RarityData data = null;
        return rarities.TryGetValue(type, out data) ? data : null;
    }
}
