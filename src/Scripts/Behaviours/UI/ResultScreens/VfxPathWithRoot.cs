using System;
using UnityEngine;

[Serializable]
public sealed class VfxPathWithRoot {
	// Resources path of the vfx prefab.
	public string path;
	public Transform root;
}
