// Stand-in for TMPro (TextMesh Pro package): text components keep their text and colour; textInfo gives one quad per character.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace TMPro {
	public enum TMP_VertexDataUpdateFlags { None = 0, Vertices = 1, Uv0 = 2, Uv2 = 4, Uv4 = 8, Colors32 = 16, All = 255 }

	public struct TMP_CharacterInfo {
		public char character;
		public bool isVisible;
		public int materialReferenceIndex, vertexIndex;
	}
	public struct TMP_MeshInfo {
		public Color32[] colors32;
	}
	public class TMP_TextInfo {
		public int characterCount;
		public TMP_CharacterInfo[] characterInfo = new TMP_CharacterInfo[8];
		public TMP_MeshInfo[] meshInfo = new TMP_MeshInfo[1];
	}

	public abstract class TMP_Text : MaskableGraphic {
		string txt = "";
		[NonSerialized] TMP_TextInfo info;
		public virtual string text { get => txt; set => txt = value ?? ""; }
		public float fontSize { get; set; } = 36;
		public float alpha { get => color.a; set { Color c = color; c.a = value; color = c; } }
		public Material fontMaterial { get; set; }
		/// <summary>
		/// Each character is a fixed half of fontSize wide, but TextMesh Pro measures glyphs from
		/// the font.
		/// </summary>
		public float preferredWidth => txt.Length * fontSize * 0.5f;
		public float preferredHeight => fontSize;
		public void SetText(string value) => text = value;
		public void SetText(string format, float arg0) => text = format.Replace("{0}", arg0.ToString());
		public TMP_TextInfo textInfo => info ??= new TMP_TextInfo();
		public void ForceMeshUpdate() {
			TMP_TextInfo ti = textInfo;
			int n = txt.Length;
			ti.characterCount = n;
			ti.characterInfo = new TMP_CharacterInfo[n + 8];
			ti.meshInfo = new[] { new TMP_MeshInfo { colors32 = new Color32[(n + 8) * 4] } };
			Color32 c = color;
			for (int i = 0; i < n; i++) {
				ti.characterInfo[i] = new TMP_CharacterInfo { character = txt[i], isVisible = !char.IsWhiteSpace(txt[i]), vertexIndex = i * 4 };
				for (int v = 0; v < 4; v++) ti.meshInfo[0].colors32[i * 4 + v] = c;
			}
		}
		/// <summary>
		/// This does nothing here, but TextMesh Pro pushes the changed vertex data to the mesh.
		/// </summary>
		public void UpdateVertexData(TMP_VertexDataUpdateFlags flags) { }
	}

	public class TextMeshProUGUI : TMP_Text { }
	public class TextMeshPro : TMP_Text { }
}
