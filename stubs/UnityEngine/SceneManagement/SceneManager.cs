// A stand-in for Unity's engine: asks for a scene, which the engine loads at the end of the frame.
namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene(string sceneName) {
			Engine.pendingScene = sceneName;
		}
	}
}
