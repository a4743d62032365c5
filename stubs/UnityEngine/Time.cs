// A stand-in for Unity's engine: game time, scaled by timeScale.
namespace UnityEngine {
	public static class Time {
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1;
	}
}
