/*
 * Holds per-rarity upgrade tables and dust ratios; GetDustingGears turns a level and rarity into a
 * gear amount.
 */
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "Shells Upgrade Data", menuName = "Data/Shells/Shells Upgrade Data")]
public sealed class ShellsUpgradeData : SerializedScriptableObject
{
    public Dictionary<RarityType, List<int>> upgradeValues;

    [SerializeField]
    private Dictionary<RarityType, float> dustRatio;

    public int GetDustingGears(int carLevel, RarityType rarity)
    {
        var carLevels = upgradeValues[rarity];
        int gears;
        // Levels index upgradeValues from 1. Past the end of the table, the last entry is scaled
        // by 3/2, so a last value of 40 gives 60. The result is divided by the rarity's dust
        // ratio, truncated and kept at 1 or more.
        if (carLevel - 1 < carLevels.Count)
        {
            gears = carLevels[carLevel - 1];
        }
        else
        {
            gears = (carLevels[carLevels.Count - 1] * 3 / 2);
        }
        
        return Mathf.Clamp((int)(gears / dustRatio[rarity]), 1, int.MaxValue);
    }
}
