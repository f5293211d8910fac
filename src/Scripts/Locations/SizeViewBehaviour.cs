using UnityEngine;

// The world size of a location chunk prefab.
public sealed class SizeViewBehaviour : MonoBehaviour {
	[SerializeField]
	private Vector2 size;

	public Vector2 Size => size;
}
