// A stand-in for Unity's engine: random whole numbers, min included and max left out.
namespace UnityEngine {
	public static class Random {
		internal static System.Random generator = new System.Random();

		public static int Range(int min, int max) {
			return min < max ? generator.Next(min, max) : min;
		}
	}
}
