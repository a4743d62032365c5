using UnityEngine;

// The play screen's parts whose classes src/ first lacked, joined to the plain objects that GameScene builds.
public static class GameParts {
	// The food sprite that the preFoodData prefabs carry: image[id] for food ids 0 (none) to 37.
	public static GameObject FoodData(string name, params string[] clips) {
		return Kit.Prefab(Kit.Image<GameSweet>(name, null, 38).gameObject, clips);
	}

	// Called at the end of GameScene.Build, before the scene wakes.
	public static void Join() {
		JoinFood();
		JoinInfo();
		JoinSie();
		JoinEnd();
	}

	// The six food rows that show what GameMain computes each turn.
	private static void JoinFood() {
		string food = "GameMain/GameFood/";
		GameFoodBelt belt = Add<GameFoodBelt>(food + "FoodBelt", "game_food_belt");
		belt.preFoodData = FoodData("preFoodData");

		string[] stock = new string[5];
		string[] cook = new string[20];
		for(int i = 0; i < 5; i++) {
			stock[i] = "game_food_belt_stock" + (i + 1);
			for(int card = 0; card < 4; card++) {
				cook[i * 4 + card] = "game_food_belt_cook" + (i + 1) + (card + 1);
			}
		}
		Add<GameFoodBeltToStock>(food + "FoodBeltToStock").preFoodBeltStock = FoodData("preFoodData", stock);
		Add<GameFoodBeltToCook>(food + "FoodBeltToCook").preFoodBeltCook = FoodData("preFoodData", cook);
		Add<GameFoodLost>(food + "FoodLost", "game_food_lost").preFoodData = FoodData("preFoodData");

		GameFoodCookToMiddle middle = Add<GameFoodCookToMiddle>(food + "FoodCookToMiddle", "game_food_cook_middle");
		middle.preFoodData = FoodData("preFoodData");
		middle.preFoodSmoke = Kit.PreImage<GameFoodSmoke>("preFoodSmoke", 1);
		Add<GameFoodBlackCat>(food + "FoodBlackCat").preFoodBlackCat = FoodData("preFoodData", "game_food_blackcat");
	}

	// The clear target and the cook combo, each a row of digit sprites (the sweet is a food sprite).
	private static void JoinInfo() {
		string info = "GameMain/GameInfo/";
		Add<GameClearSweet>(info + "GameClear/ClearSweet").preGameSweet = FoodData("preGameSweet");
		Add<GameClearCount>(info + "GameClear/ClearCount").preClearCount = Kit.PreImage<GameClearCountNumber>("preClearCount", 10);
		Add<GameCookCombo>(info + "GameCookComboBonus/CookCombo").preCookCombo = Kit.PreImage<GameCookComboNumber>("preCookCombo", 10);
		Add<GameCookCount>(info + "GameCookComboBonus/CookCount").preCookCombo = Kit.PreImage<GameCookCountNumber>("preCookCount", 10);
	}

	// Sie wears the same sweat, balloon and smoke as Pati and Ru.
	private static void JoinSie() {
		GameCharacterPati pati = GameObject.Find("GameMain/GameCharacter/CharacterPati").GetComponent<GameCharacterPati>();
		GameCharacterSie sie = Image<GameCharacterSie>(GameObject.Find("GameMain/GameCharacter/CharacterSie"), 11);
		sie.preSweat = pati.preSweat;
		sie.preBalloon = pati.preBalloon;
		sie.preSmoke = pati.preSmoke;
		Animation a = Kit.Anim(sie.gameObject, "game_character_sie_in", "game_character_sie_turn", "game_character_sie_trable");
		Kit.Clip(a, "game_character_sie_start", 2f, "0.5:setBalloon", "1.5:endStartBalloon");
	}

	// The black lines (GameStart's prefab) and the two result messages.
	private static void JoinEnd() {
		GameObject end = GameObject.Find("GameEnd");
		end.AddComponent<GameEnd>().preBlackLine = GameObject.Find("GameStart").GetComponent<GameStart>().preBlackLine;
		Kit.Anim(Kit.Image<GameEndClearMessage>("GameEndClearMessage", end, 2).gameObject, "game_end_clear");
		GameObject lose = Kit.Obj("GameEndLoseMessage", end);
		lose.AddComponent<GameEndLoseMessage>();
		Kit.Clip(Kit.Anim(lose), "game_end_lose", 1f, "changeRotation");
		Kit.Image<GameEndLoseMessageData>("EndLoseMessageData", lose, 1);
	}

	// The script T on the plain object at path, with the clips given.
	private static T Add<T>(string path, params string[] clips) where T : MonoBehaviour {
		GameObject go = GameObject.Find(path);
		if(clips.Length > 0) {
			Kit.Anim(go, clips);
		}
		return go.AddComponent<T>();
	}

	// A sprite renderer and the script T, whose image holds n blank sprites, on an object already built.
	private static T Image<T>(GameObject go, int n) where T : ImageMonoBehaviour {
		go.AddComponent<SpriteRenderer>().sprite = new Sprite(go.name);
		T t = go.AddComponent<T>();
		t.image = Kit.Sprites(go.name, n);
		return t;
	}
}
