using UnityEngine;

// The play screen's parts whose classes src/ first lacked, joined to the objects that GameScene builds.
public static class GameParts {
	// The food sprite that the preFoodData prefabs carry.
	public static GameObject FoodData(string name) {
		return Engine.Prefab(Kit.Sprite(name, null));
	}

	// Called at the end of GameScene.Build, before the scene wakes.
	public static void Join() {
	}
}
