/*
 * Single asset that gathers every CarData entry, the per-class data and shared tuning for the
 * floating damage numbers and the speed-boost incline, with lookups by car type and by class.
 */
using System.Collections.Generic;
using DG.Tweening;
using Sirenix.OdinInspector;
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Cars/Cars Data", fileName = "Cars Data")]
public sealed class CarsData : SerializedScriptableObject
{
	// Floating damage and healing numbers over the cars.
	public class DamagesInfo
	{
		public float xOffset;
		public float yOffset;
		public float yUpPosition;
		public float yAddPosition;
		public float moveDuration;
		public float upscaleValue;
		public float upscaleDelay;
		public float downscaleDuration;
	}

	public List<CarData> cars;

	/// <summary>
	/// Odin's MinValue only keeps the inspector value at 1 or more; nothing here ties it to
	/// cars.Count.
	/// </summary>
	[MinValue(1)] public int carsCount;

	[SerializeField]
	private Dictionary<CarClassType, CarClassData> classes;

	public DamagesInfo carDamages;

	[Header("Speed boost incline")]
	[SerializeField] private Vector2 angle;
	[SerializeField] private Vector2 timeTop;
	[SerializeField] private Vector2 timeBottom;
	[SerializeField] private Ease easeTop;
	[SerializeField] private Ease easeBottom;

	public Vector2 Angle { get { return angle; } }
	public Vector2 TimeTop { get { return timeTop; } }
	public Vector2 TimeBottom { get { return timeBottom; } }
	public Ease EaseTop { get { return easeTop; } }
	public Ease EaseBottom { get { return easeBottom; } }

	public CarData GetCarData(CarType type)
	{
		// Linear search that returns the first car whose type matches, or null when none does.
		return cars.Find(car => car.type == type);
	}

	public CarClassData GetCarClassData(CarClassType type)
	{
		CarClassData data = null;
		// TryGetValue makes an unknown class give null instead of the KeyNotFoundException that
		// the indexer would throw.
		return classes.TryGetValue(type, out data) ? data : null;
	}
}
