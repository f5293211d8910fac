/*
 * Gives the layer-mask bits of the Ground and Car layers, looked up again on each read.
 */
using UnityEngine;

public static class LayerManager {
	public static int GroundMask => LayerMask.GetMask("Ground");
	public static int CarMask => LayerMask.GetMask("Car");
}
