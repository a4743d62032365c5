using UnityEngine;

// The opening scene.
public static class OpeningScene {
	public static void Build() {
		Engine.Print("no scene is built for opening");
	}
}
