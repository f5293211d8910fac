/*
 * Maps each LocationType to the LocationInfo asset that tunes it.
 */
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Locations/Locations Data", fileName = "LocationsData")]
public class LocationsData : SerializedScriptableObject
{
	public Dictionary<LocationType, LocationInfo> locations;
}
