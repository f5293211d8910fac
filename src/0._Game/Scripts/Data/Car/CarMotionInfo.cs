/*
 * Holds the car's snappingToPointModulo value, edited under CarData's Motion tab.
 */
using System;

[Serializable]
public class CarMotionInfo
{
	public float snappingToPointModulo;
}
