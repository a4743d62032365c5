// A stand-in for Unity's engine: a sound, known here by its name and length.
namespace UnityEngine {
	public class AudioClip : Object {
		public float length;

		public AudioClip(string name, float length) {
			this.name = name;
			this.length = length;
		}
	}
}
