using UnityEngine;

// The menu scene.
public static class MenuScene {
	public static void Build() {
		Engine.Print("no scene is built for menu");
	}
}
