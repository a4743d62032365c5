// A stand-in for Unity's engine: the data folder and the quit.
namespace UnityEngine {
	public static class Application {
		public static string dataPath;

		public static void Quit() {
			if(!Engine.quit) {
				Engine.quit = true;
				Engine.Print("quit");
			}
		}
	}
}
