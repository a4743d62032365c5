using UnityEngine;

// The game scene.
public static class GameScene {
	public static void Build() {
		Engine.Print("no scene is built for game");
	}
}
