/*
 * Asset holding two integer thresholds counted in first-place races, one named for the first
 * showing and one for later ones.
 */
using Sirenix.OdinInspector;
using UnityEngine;

[CreateAssetMenu(fileName = "Rate Data", menuName = "Data/Rate/Rate Data")]
public sealed class RateData : ScriptableObject
{
    public int                  firstPlaceRaceCountForFirstShow;
    public int                  firstPlaceRaceCountForShow;
}
