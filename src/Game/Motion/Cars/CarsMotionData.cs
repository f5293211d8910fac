/*
 * Asset made from the Data/Cars menu, holding car motion settings behind read-only properties:
 * world speed and depth, start and max cell counts, a safe buffer size and cell size in meters.
 */
using Sirenix.OdinInspector;
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Cars/Cars Motion Data", fileName = "Cars Motion Data")]
public sealed class CarsMotionData : SerializedScriptableObject
{
	[SerializeField] private float worldSpeed;
	[SerializeField] private float worldDepth;

	[Space]
	[SerializeField, MinValue(1)] private int startCellsCount;
	[SerializeField, MinValue(1)] private int maxCellsCount;
	[SerializeField, MinValue(0)] private int safeBufferSize;
	[SerializeField, MinValue(0)] private float cellSizeMeters;

	public float WorldSpeed { get { return worldSpeed; } }
	public float WorldDepth { get { return worldDepth; } }
	public int StartCellsCount { get { return startCellsCount; } }
	public int MaxCellsCount { get { return maxCellsCount; } }
	public int SafeBufferSize { get { return safeBufferSize; } }
	public float CellSizeMeters { get { return cellSizeMeters; } }
}
