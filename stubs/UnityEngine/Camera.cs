// A stand-in for Unity's engine: an orthographic camera showing 8 by 6 world units on an 800 by 600 screen.
namespace UnityEngine {
	public class Camera : Component {
		private const float PIXELS_PER_UNIT = 100f;
		private const float HALF_WIDTH = 4f;
		private const float HALF_HEIGHT = 3f;

		public static Camera main {
			get {
				foreach(GameObject go in Engine.AllObjects()) {
					Camera c = go.GetComponent<Camera>();
					if(c != null && go.activeInHierarchy) {
						return c;
					}
				}
				return null;
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position) {
			Vector3 p = transform.position;
			return new Vector3(p.x - HALF_WIDTH + position.x / PIXELS_PER_UNIT, p.y - HALF_HEIGHT + position.y / PIXELS_PER_UNIT, p.z + position.z);
		}
	}

	public static class Cursor {
		public static bool visible = true;
	}
}
