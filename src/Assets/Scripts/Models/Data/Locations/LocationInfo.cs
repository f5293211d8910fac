/*
 * Per-location tuning asset covering chunk layers by name, session length and finish-distance
 * ranges, and finish-flag placement. Each MinMaxSlider field stores its minimum in x and its
 * maximum in y.
 */
using UnityEngine;
using Sirenix.OdinInspector;
using System.Collections.Generic;

[CreateAssetMenu(menuName = "Data/Locations/Location/Location Info", fileName = "LocationInfo")]
public sealed class LocationInfo : SerializedScriptableObject
{
	public float multiplierBoostSpeedEnergy;
	
	/// <summary>
	/// Keyed by layer name, and each LocationLayerDef picks its own chunks.
	/// </summary>
	[Header("Chunks")]
	public Dictionary<string, LocationLayerDef> layerDefs;
	
	[Header("Location Time Session"), MinMaxSlider(0, 200, true)]
	public Vector2 sessionTime;

	[Header("Generate Chunks To Finish"), MinMaxSlider(0, 1000, true)]
	public Vector2 straightToFinishDistance;

	[Header("Create flag triggers")]
	public string triggerFlagPath;

	public float countFlags;
	public float distanceFromFinishFlag;

	[PropertyRange(0f, 1f)] public float percentOfScreenToFlagUp;
	[MinMaxSlider(0, 1000, true)] public Vector2 distanceBetweenFlags;
	public AnimationCurve flagDistanceCurve;
}
