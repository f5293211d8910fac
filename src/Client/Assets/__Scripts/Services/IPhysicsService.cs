/*
 * Physics queries, implemented by PhysicsService: a downward ground probe that gives the hit
 * point, and a search for cars within a radius.
 */
using System.Collections.Generic;
using UnityEngine;

public interface IPhysicsService
{
	bool CheckGround(Vector3 position, float distance, out Vector2 groundPoint);
	List<CarEntity> GetCarsInRadius(Vector3 position, float radius);
}
