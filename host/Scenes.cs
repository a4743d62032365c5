// Builds the scene that the game asks for by name.
public static class Scenes {
	public static void Build(string scene) {
		switch(scene) {
		case "title":
			TitleScene.Build();
			break;
		default:
			UnityEngine.Engine.Print("no scene is built for " + scene);
			break;
		}
	}
}
