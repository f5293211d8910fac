/*
 * Keeps bounding spheres in a list with reusable slots and tests them against the camera viewport.
 * Callers keep the index that AddSphere returns and pass it to update, remove or test.
 * RemoveSphere resets the slot to default, leaving used false, so the next AddSphere hands that
 * index out again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// Bounding spheres checked against the camera's view, in the manner of Unity's CullingGroup.
public sealed class CullingController : IDisposable
{
	private struct Sphere
	{
		public bool used;
		public Vector3 position;
		public float radius;
	}

	private readonly Camera camera;
	private readonly List<Sphere> spheres;

	public CullingController(Camera camera)
	{
		this.camera = camera;
		spheres = new List<Sphere>();
	}

	// Returns the sphere's index (a freed index is used again).
	public int AddSphere(Vector3 position, float radius)
	{
		var sphere = new Sphere { used = true, position = position, radius = radius };
		int idx = spheres.FindIndex(s => !s.used);
		if (idx < 0)
		{
			spheres.Add(sphere);
			return spheres.Count - 1;
		}
		spheres[idx] = sphere;
		return idx;
	}

	public void UpdateSphere(int idx, Vector3 position, float radius)
	{
		spheres[idx] = new Sphere { used = true, position = position, radius = radius };
	}

	public void RemoveSphere(int idx)
	{
		spheres[idx] = new Sphere();
	}

	public bool IsVisible(int idx)
	{
		Sphere sphere = spheres[idx];
		Vector3 center = camera.WorldToViewportPoint(sphere.position);
		float rx = Mathf.Abs(camera.WorldToViewportPoint(sphere.position + Vector3.right * sphere.radius).x - center.x);
		float ry = Mathf.Abs(camera.WorldToViewportPoint(sphere.position + Vector3.up * sphere.radius).y - center.y);
		// The radius is projected along world x and y into viewport units, and the resulting box
		// is overlapped with 0 to 1; viewport z is not used.
		return center.x + rx >= 0f && center.x - rx <= 1f && center.y + ry >= 0f && center.y - ry <= 1f;
	}

	public void Dispose()
	{
		spheres.Clear();
	}
}
