/*
 * Changes one coordinate of a world or local position and keeps the others. Vector3 is a value
 * type, so a copy is edited and then written back.
 */
using UnityEngine;

public static class TransformExtensions
{
	public static void SetGlobalPositionX(this Transform transform, float x)
	{
		var position = transform.position;
		position.x = x;
		transform.position = position;
	}

	public static void SetGlobalPositionY(this Transform transform, float y)
	{
		var position = transform.position;
		position.y = y;
		transform.position = position;
	}

	public static void SetLocalPositionZ(this Transform transform, float z)
	{
		var position = transform.localPosition;
		position.z = z;
		transform.localPosition = position;
	}
}
