using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// Vertical colour gradient over the graphic on the same object.
public sealed class GradientMeshEffect : UIBehaviour {
	[SerializeField]
	private Color topColor = Color.white;
	[SerializeField]
	private Color bottomColor = Color.white;

	public Color TopColor {
		get { return topColor; }
		set { topColor = value; Refresh(); }
	}

	public Color BottomColor {
		get { return bottomColor; }
		set { bottomColor = value; Refresh(); }
	}

	void Refresh() {
		var graphic = GetComponent<Graphic>();
		if (graphic != null) {
			graphic.SetVerticesDirty();
		}
	}
}
