/*
 * Per-league weighted table of shell levels, keyed by level with an integer weight for each.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "League Shell Generation Data", menuName = "Data/Shells/League Shell Generation Data")]
public sealed class LeagueShellGenerationInfo : SerializedScriptableObject
{
    [SerializeField]
    private SortedList<int, int> levelsWeights;

    public int GenerateShellLevel()
    {
        // The Values and Keys of a SortedList share the same order, so the index picked from the
        // weights maps back to the matching level.
        var index = ProbabilityCalculator.GetChoiceIndexWithWeights(levelsWeights.Values);
        return levelsWeights.Keys[index];
    }
}
