/*
 * Tints a UI graphic's mesh by height: ModifyMesh first finds the lowest and highest vertex, then
 * blends from bottomColor to topColor by each vertex's relative height and multiplies that with
 * the vertex's own colour. Setting either colour through its property marks the graphic's vertices
 * dirty, so the mesh is rebuilt with the new tint.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// Vertical colour gradient over the graphic on the same object.
public sealed class GradientMeshEffect : UIBehaviour, IMeshModifier {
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

	public void ModifyMesh(Mesh mesh) {
	}

	public void ModifyMesh(VertexHelper vh) {
		if (!IsActive() || vh.currentVertCount == 0) {
			return;
		}
		UIVertex vertex = new UIVertex();
		float minY = float.MaxValue;
		float maxY = float.MinValue;
		for (int i = 0; i < vh.currentVertCount; i++) {
			vh.PopulateUIVertex(ref vertex, i);
			minY = Mathf.Min(minY, vertex.position.y);
			maxY = Mathf.Max(maxY, vertex.position.y);
		}
		float height = maxY - minY;
		for (int i = 0; i < vh.currentVertCount; i++) {
			vh.PopulateUIVertex(ref vertex, i);
			// A flat mesh (height 0) gets t 0, so bottomColor; with y from -50 to 50, a vertex at
			// 0 gets t 0.5.
			float t = height > 0f ? (vertex.position.y - minY) / height : 0f;
			vertex.color = Color.Lerp(bottomColor, topColor, t) * (Color)vertex.color;
			vh.SetUIVertex(vertex, i);
		}
	}

	void Refresh() {
		var graphic = GetComponent<Graphic>();
		if (graphic != null) {
			graphic.SetVerticesDirty();
		}
	}
}
