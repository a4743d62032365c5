// A stand-in for Unity's engine: the input of this frame, as the program that runs the engine sets it.
using System.Collections.Generic;

namespace UnityEngine {
	public enum KeyCode {
		Escape
	}

	public static class Input {
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static HashSet<string> buttons = new HashSet<string>();
		internal static bool[] mouseDown = new bool[2];
		internal static bool[] mouseUp = new bool[2];
		internal static bool escape;

		public static Vector3 mousePosition;

		public static float GetAxisRaw(string axisName) {
			float v;
			axes.TryGetValue(axisName, out v);
			return v;
		}

		public static bool GetButton(string buttonName) {
			return buttons.Contains(buttonName);
		}

		public static bool GetMouseButtonDown(int button) {
			return mouseDown[button];
		}

		public static bool GetMouseButtonUp(int button) {
			return mouseUp[button];
		}

		public static bool GetKeyDown(KeyCode key) {
			return escape;
		}
	}
}
