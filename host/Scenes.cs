// Builds the scene that the game asks for by name.
public static class Scenes {
	public static void Build(string scene) {
		switch(scene) {
		case "title":
			TitleScene.Build();
			break;
		case "opening":
			OpeningScene.Build();
			break;
		case "menu":
			MenuScene.Build();
			break;
		case "game":
			GameScene.Build();
			break;
		}
	}
}
