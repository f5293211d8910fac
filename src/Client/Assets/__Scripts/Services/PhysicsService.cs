using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class PhysicsService : Service, IPhysicsService
{
	private readonly IGroup<CarEntity> cars;
	private readonly List<CarEntity> carsBuffer;

	public PhysicsService(Contexts contexts) : base(contexts)
	{
		cars = contexts.car.GetGroup(CarMatcher.AllOf(CarMatcher.Car, CarMatcher.Position).NoneOf(CarMatcher.Destroyed));
		carsBuffer = new List<CarEntity>();
	}

	// The ground under the position, at most distance below it.
	public bool CheckGround(Vector3 position, float distance, out Vector2 groundPoint)
	{
		RaycastHit2D hit = Physics2D.Raycast(position, Vector2.down, distance, LayerManager.GroundMask);
		groundPoint = hit.point;
		return hit.collider != null;
	}

	// The racing cars whose position is within radius of the position (the list is reused by the next call).
	public List<CarEntity> GetCarsInRadius(Vector3 position, float radius)
	{
		carsBuffer.Clear();
		foreach (var car in cars)
		{
			if (Vector2.Distance(car.position.value, position) <= radius)
				carsBuffer.Add(car);
		}
		return carsBuffer;
	}
}
