/// <summary>
/// Nests TextureInfo, a value-type struct holding an integer width and height.
/// </summary>
public class TextureManager {
	public struct TextureInfo {
		public int width;
		public int height;
	}
}
