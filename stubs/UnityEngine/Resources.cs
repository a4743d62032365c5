// A stand-in for Unity's engine: a resource is the file Resources/<name>.bytes beside the program.
using System.IO;

namespace UnityEngine {
	public class TextAsset : Object {
		public byte[] bytes;
	}

	public static class Resources {
		public static string folder = Path.Combine(System.AppContext.BaseDirectory, "Resources");

		public static Object Load(string path) {
			string file = Path.Combine(folder, path + ".bytes");
			if(!File.Exists(file)) {
				return null;
			}
			TextAsset t = new TextAsset();
			t.name = path;
			t.bytes = File.ReadAllBytes(file);
			return t;
		}
	}
}
