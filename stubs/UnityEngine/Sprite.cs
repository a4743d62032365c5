// A stand-in for Unity's engine: a picture, known here by its name only.
namespace UnityEngine {
	public class Sprite : Object {
		public Sprite(string name) {
			this.name = name;
		}
	}
}
