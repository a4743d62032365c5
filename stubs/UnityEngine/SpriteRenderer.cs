// A stand-in for Unity's engine: a renderer that shows one sprite in a colour.
namespace UnityEngine {
	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);

		internal override void CopyFrom(Component source) {
			base.CopyFrom(source);
			sprite = ((SpriteRenderer)source).sprite;
			color = ((SpriteRenderer)source).color;
		}
	}
}
