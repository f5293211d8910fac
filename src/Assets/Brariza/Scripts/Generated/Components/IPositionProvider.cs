/*
 * Supplies a world position and a root Transform; CarBodyBehaviour implements it with its
 * rigidbody's object.
 */
using UnityEngine;

public interface IPositionProvider
{
	Vector3 GetPosition();
	Transform GetRoot();
}
