/*
 * Builds the play screen's object tree through Kit, top-down, so each script's children and
 * prefabs get the names and sprite counts set here. Build makes the fade layer, the GameMain
 * board, the pause layer and the start layer, then the bare GameEnd and kobito holders and the
 * manager. It hands over to GameParts.Join at the very end; Join looks objects up by path, so
 * every name here has to stay as written. Each prefab gets all its children before Kit.Prefab,
 * PreImage or Pre takes it out, so every copy carries the same parts. A clip event fires at the
 * time written before it, or else at the clip's end.
 */
using UnityEngine;

// The play screen: the manager, the board (belt, stock, recipe cards, helpers, characters), the pause menu and
// the start and end layers. GameData comes from the title scene. Parts whose classes src/ first lacked are plain
// objects here; GameParts joins them.
public static class GameScene {
	public static void Build() {
		Kit.Camera();

		// A sprite on the scene root with the fade-in and fade-out clips, both of Kit's default
		// half-second length and with no events.
		GameObject black = Kit.Sprite("GameBlack", null);
		black.AddComponent<GameBlack>();
		Kit.Anim(black, "game_black_in", "game_black_out");

		BuildMain();
		BuildStop();
		BuildStart();
		// Left bare here; GameParts.JoinEnd finds GameEnd by name and adds its script, its black
		// line and both result messages.
		Kit.Obj("GameEnd", null);
		Kit.Obj("KobitoNextOn", null);
		Kit.Obj("KobitoNextStay", null);

		// Made last, so every card knows its place (GameRecipe.Start) before the manager's Start sends init.
		GameObject manager = Kit.Obj("GameManager", null);
		// The manager's AudioSource loops, and bgm holds two tracks named after field and index,
		// GameManager.bgm[0] and GameManager.bgm[1].
		manager.AddComponent<AudioSource>().loop = true;
		manager.AddComponent<GameManager>().bgm = new AudioClip[] { Kit.Sound("GameManager.bgm[0]"), Kit.Sound("GameManager.bgm[1]") };
		// The over clip gets the half-second default and no event. Each later clip ends on a
		// handler, so the manager's flow moves on only when that clip finishes: the 2 s start clip
		// calls endManagerStart at 2 s.
		Animation a = Kit.Anim(manager, MainDataGame.ANIME_GAME_MANAGER_OVER);
		Kit.Clip(a, MainDataGame.ANIME_GAME_MANAGER_IN, 1f, "endManagerIn");
		Kit.Clip(a, MainDataGame.ANIME_GAME_MANAGER_START, 2f, "endManagerStart");
		Kit.Clip(a, MainDataGame.ANIME_GAME_MANAGER_END, 2f, "endManagerEnd");
		Kit.Clip(a, MainDataGame.ANIME_GAME_MANAGER_OUT, 1f, "endManagerOut");
		// Leaving the pause menu plays its own clip, but it ends on the same endManagerOut handler
		// as the normal way out.
		Kit.Clip(a, MainDataGame.ANIME_GAME_MANAGER_STOP_OUT, 1f, "endManagerOut");

		// Must stay last. It looks up GameMain paths, GameEnd, GameStart's black line and Pati's
		// prefabs, and all of these exist only once the steps above have run.
		GameParts.Join();
	}

	// GameMain and its groups; one turn of the belt is one play of game_main (1 s, as the clock counts).
	private static void BuildMain() {
		GameObject main = Kit.Obj("GameMain", null);
		// Two sound sources on one object; sound holds 15 clips, GameMain.sound[0] to
		// GameMain.sound[14].
		main.AddComponent<AudioSource>();
		main.AddComponent<AudioSource>();
		main.AddComponent<GameMain>().sound = Kit.Sounds("GameMain", 15);
		// turnSound fires at 0.4 s and turnHalf at 0.5 s into the 1 s turn; endTurnGame has no
		// time, so it fires at the clip's end, 1 s.
		Kit.Clip(Kit.Anim(main), "game_main", 1f, "0.4:turnSound", "0.5:turnHalf", "endTurnGame");

		GameObject part = Kit.Obj("GamePart", main);
		part.AddComponent<GamePart>();
		GamePartLine line = Kit.Add<GamePartLine>("PartLine", part);
		// Names gives game_line_normal1 to game_line_normal16 here and game_line_limit1 to
		// game_line_limit3 below, all half-second clips without events.
		line.preLineNormal = Kit.Prefab(Kit.Sprite("preLineNormal", null), Names("game_line_normal", 1, 16));
		line.preLineLimit = Kit.Prefab(Kit.Sprite("preLineLimit", null), Names("game_line_limit", 1, 3));

		BuildInfo(main);
		BuildFood(main);

		GameWaku waku = Kit.Add<GameWaku>("GameWaku", main);
		Kit.Anim(waku.gameObject, "game_waku");
		// Built at the root rather than under GameWaku, because Kit.Prefab takes it out with its
		// three clips and GameWaku gets it as preWakuData.
		GameWakuData wakuData = Kit.Image<GameWakuData>("preWakuData", null, 4);
		waku.preWakuData = Kit.Prefab(wakuData.gameObject, "game_waku_turn", "game_waku_in", "game_waku_out");

		BuildRecipe(main);
		BuildKobito(main);

		// The cat object plays its move clip, while its child BlackCatData, a one-sprite image,
		// plays game_blackcat, so the movement and the look run on separate objects.
		GameObject cat = Kit.Obj("GameBlackCat", main);
		cat.AddComponent<GameBlackCat>();
		Kit.Anim(cat, "game_blackcat_move");
		Kit.Anim(Kit.Image<GameBlackCatData>("BlackCatData", cat, 1).gameObject, "game_blackcat");

		BuildCharacter(main);
		Kit.Obj("GameMove", main);
	}

	private static void BuildInfo(GameObject main) {
		GameObject info = Kit.Obj("GameInfo", main);
		info.AddComponent<GameInfo>();
		GameObject stage = Kit.Obj("GameStage", info);
		stage.AddComponent<GameStage>();
		// The stage number row is a prefab whose image holds ten sprites.
		Kit.Add<GameStageNo>("StageNo", stage).preStageNo = Kit.PreImage<GameStageNoNumber>("preStageNo", 10);

		GameObject clear = Kit.Obj("GameClear", info);
		clear.AddComponent<GameClear>();
		// ClearSweet, ClearCount, CookCombo and CookCount stay bare here. GameParts.JoinInfo finds
		// them by paths such as GameMain/GameInfo/GameClear/ClearSweet, so renaming any of them or
		// their parents breaks that lookup.
		Kit.Obj("ClearSweet", clear);
		Kit.Obj("ClearCount", clear);
		GameObject combo = Kit.Obj("GameCookComboBonus", info);
		combo.AddComponent<GameCookComboBonus>();
		Kit.Obj("CookCombo", combo);
		Kit.Obj("CookCount", combo);

		GameObject score = Kit.Obj("GameScore", info);
		score.AddComponent<GameScore>();
		GameScorePoint point = Kit.Add<GameScorePoint>("ScorePoint", score);
		// ScorePoint plays its one sound, ScorePoint.sound, through an AudioSource on the same
		// object.
		point.gameObject.AddComponent<AudioSource>();
		point.sound = Kit.Sound("ScorePoint.sound");
		point.preScorePoint = Kit.PreImage<GameScorePointNumber>("preScorePoint", 10);
		Kit.Image<GameScoreHiTitle>("ScoreHiTitle", score, 3);
		// The high-score number prefab holds 20 sprites, twice as many as the other ten-sprite
		// number rows; the plus row below holds 11.
		Kit.Add<GameScoreHiPoint>("ScoreHiPoint", score).preScoreHiPoint = Kit.PreImage<GameScoreHiPointNumber>("preScoreHiPoint", 20);
		GameObject plus = Kit.Obj("ScorePlus", score);
		plus.AddComponent<GameScorePlus>();
		Kit.Sprite("ScorePlusBalloon", plus);
		Kit.Add<GameScorePlusPoint>("ScorePlusPoint", plus).preScorePlus = Kit.PreImage<GameScorePlusPointNumber>("preScorePlus", 11);

		GameObject time = Kit.Obj("GameTime", info);
		time.AddComponent<GameTime>();
		GameTimeLimit limit = Kit.Add<GameTimeLimit>("TimeLimit", time);
		limit.preTimeLimit = Kit.PreImage<GameTimeLimitNumber>("preTimeLimit", 33);
		// countTime fires once at the end of every 1 s play of game_time, which is the same length
		// as one play of game_main.
		Kit.Clip(Kit.Anim(limit.gameObject), "game_time", 1f, "countTime");
		GameTimeTrable trable = Kit.Image<GameTimeTrable>("TimeTrable", time, 2);
		trable.gameObject.AddComponent<AudioSource>();
		trable.sound = Kit.Sound("TimeTrable.sound");
		// In one second setImageOnSound is called with 0 at 0 s and with 1 at 0.5 s, then
		// endTurnTrable fires at 1 s.
		Kit.Clip(Kit.Anim(trable.gameObject), "game_time_trable", 1f, "0:setImageOnSound=0", "0.5:setImageOnSound=1", "endTurnTrable");

		// The guide and its two speed images each hold three sprites.
		Kit.Image<GameGuide>("GameGuide", info, 3);
		GameObject speed = Kit.Obj("GameGuideSpeed", info);
		speed.AddComponent<GameGuideSpeed>();
		Kit.Image<GameGuideSpeedNormal>("SpeedNormal", speed, 3);
		Kit.Image<GameGuideSpeedAccel>("SpeedAccel", speed, 3);
	}

	// The food on its ways: each carrier prefab holds a food sprite (preFoodData) and plays its moves.
	private static void BuildFood(GameObject main) {
		GameObject food = Kit.Obj("GameFood", main);
		food.AddComponent<GameFood>();
		// Pre makes the carrier at the root and takes it out as a prefab. That one carrier object
		// is given to both FoodNext and FoodNextTumble.
		GameFoodNextData next = Pre<GameFoodNextData>("preFoodNext");
		// The food sprite inside the next carrier gets four clips of its own.
		next.preFoodData = GameParts.FoodData("preFoodData", "game_food_next1", "game_food_next2", "game_food_next4", "game_food_next5");
		GameFoodNext foodNext = Kit.Add<GameFoodNext>("FoodNext", food);
		Kit.Anim(foodNext.gameObject, "game_food_next");
		foodNext.preFoodNext = next.gameObject;
		GameFoodNextTumble tumble = Kit.Add<GameFoodNextTumble>("FoodNextTumble", food);
		Kit.Anim(tumble.gameObject, "game_food_next_tumble");
		tumble.preFoodNext = next.gameObject;
		// Bare objects for the six carriers that GameParts.JoinFood fills in. Each name must match
		// its GameMain/GameFood/ prefix plus these strings.
		foreach(string plain in new string[] { "FoodBelt", "FoodBeltToCook", "FoodBeltToStock", "FoodLost", "FoodCookToMiddle", "FoodBlackCat" }) {
			Kit.Obj(plain, food);
		}

		// Names with 2 and 10 yields nine clips, game_food_stock2 to game_food_stock10.
		GameFoodStockData stock = Pre<GameFoodStockData>("preFoodStock", Names("game_food_stock", 2, 10));
		stock.preFoodData = GameParts.FoodData("preFoodData");
		Kit.Add<GameFoodStock>("FoodStock", food).preFoodStock = stock.gameObject;

		// Forty clips, four for each of ten groups. % binds before the string +, so the group
		// number is computed as a number and taken mod 10. For i = 5, 5/4+1 = 2 and 5%4+1 = 2,
		// giving game_food_cook22. For i = 37, (9+1)%10 = 0 and 37%4+1 = 2, giving
		// game_food_cook02.
		string[] cook = new string[40];
		for(int i = 0; i < 40; i++) {
			cook[i] = "game_food_cook" + (i / 4 + 1) % 10 + (i % 4 + 1);
		}
		GameFoodStockToCookData stockCook = Pre<GameFoodStockToCookData>("preFoodStockCook", cook);
		stockCook.preFoodData = GameParts.FoodData("preFoodData");
		Kit.Add<GameFoodStockToCook>("FoodStockToCook", food).preFoodStockCook = stockCook.gameObject;

		// Nine clips again, game_food_middle2 to game_food_middle10.
		GameFoodMiddleData middle = Pre<GameFoodMiddleData>("preFoodMiddle", Names("game_food_middle", 2, 10));
		middle.preFoodData = GameParts.FoodData("preFoodData");
		Kit.Add<GameFoodMiddle>("FoodMiddle", food).preFoodMiddle = middle.gameObject;

		// One clip for each pair with c <= after in 1..5, 5+4+3+2+1 = 15 in all. Slots 0-4 get
		// game_food_middle_next11 to 15, slots 5-8 get 22 to 25, and so on down to 55 in slot 14.
		string[] middleNext = new string[15];
		for(int c = 1, n = 0; c <= 5; c++) {
			for(int after = c; after <= 5; after++) {
				middleNext[n++] = "game_food_middle_next" + c + after;
			}
		}
		GameFoodMiddleToNextData toNext = Pre<GameFoodMiddleToNextData>("preFoodMiddleNext", middleNext);
		toNext.preFoodData = GameParts.FoodData("preFoodData");
		Kit.Add<GameFoodMiddleToNext>("FoodMiddleToNext", food).preFoodMiddleNext = toNext.gameObject;

		// Slots 0-4 hold clean1-5, slots 5-9 hold stay1-5, and slots 10-13 hold stay_clean2-5 (i +
		// 9 for i = 1..4). i = 0 adds no stay_clean, which is why the array has 14 entries rather
		// than 15.
		string[] witch = new string[14];
		for(int i = 0; i < 5; i++) {
			witch[i] = "game_food_witch_clean" + (i + 1);
			witch[i + 5] = "game_food_witch_stay" + (i + 1);
			if(i > 0) {
				witch[i + 9] = "game_food_witch_stay_clean" + (i + 1);
			}
		}
		GameFoodTrableWitchData trable = Pre<GameFoodTrableWitchData>("preFoodTrable", witch);
		trable.preFoodData = GameParts.FoodData("preFoodData");
		Kit.Add<GameFoodTrableWitch>("FoodTrableWitch", food).preFoodTrable = trable.gameObject;
	}

	private static void BuildRecipe(GameObject main) {
		// The card is built at the root with every child, and Kit.Prefab takes it out only at the
		// end. Each copy therefore carries the sweet, name, point, food frames, cook count, combo
		// and get-point parts.
		GameRecipeData card = Kit.Image<GameRecipeData>("preRecipe", null, 4);
		GameObject c = card.gameObject;
		// The sweet prefab holds 21 sprites, and the name image below holds 20.
		Kit.Add<GameRecipeSweet>("RecipeSweet", c).preGameSweet = Kit.PreImage<GameSweet>("preGameSweet", 21);
		Kit.Image<GameRecipeSweetName>("RecipeSweetName", c, 20);
		Kit.Add<GameRecipePoint>("RecipePoint", c).preRecipePoint = Kit.PreImage<GameRecipePointNumber>("preRecipePoint", 11);
		// The food frame holds 3 sprites, with a 38-sprite food image and the RecipeFoodHatena
		// sprite as children. It becomes a prefab only after both children are on it.
		GameRecipeFoodWaku foodWaku = Kit.Image<GameRecipeFoodWaku>("preFoodWaku", null, 3);
		Kit.Image<GameRecipeFoodData>("RecipeFoodData", foodWaku.gameObject, 38);
		Kit.Sprite("RecipeFoodHatena", foodWaku.gameObject);
		Kit.Add<GameRecipeFood>("RecipeFood", c).preFoodWaku = Kit.Prefab(foodWaku.gameObject);
		Kit.Image<GameRecipeCookCount>("RecipeCookCount", c, 9);

		GameRecipeCombo combo = Kit.Add<GameRecipeCombo>("RecipeCombo", c);
		GameRecipeComboDataNumber number = Pre<GameRecipeComboDataNumber>("preRecipeComboNumber");
		// The number carrier's child image holds ten sprites and carries the game_recipe_combo2
		// and game_recipe_combo3 clips.
		Kit.Anim(Kit.Image<GameRecipeComboNumber>("RecipeComboNumber", number.gameObject, 10).gameObject, "game_recipe_combo2", "game_recipe_combo3");
		combo.preRecipeComboNumber = number.gameObject;
		GameRecipeComboDataString text = Pre<GameRecipeComboDataString>("preRecipeComboString");
		// Names with 2 and 15 gives 14 names, combo2 to combo15. Replacing slot 0 leaves combo1
		// and combo3 to combo15 for the string image of 13 sprites.
		string[] textClips = Names("game_recipe_combo", 2, 15);
		textClips[0] = "game_recipe_combo1";
		Kit.Anim(Kit.Image<GameRecipeComboString>("RecipeComboString", text.gameObject, 13).gameObject, textClips);
		combo.preRecipeComboString = text.gameObject;

		GameRecipeGetPoint getPoint = Kit.Add<GameRecipeGetPoint>("RecipeGetPoint", c);
		// Uses the same GameRecipePointNumber script and 11-sprite count as RecipePoint, but
		// builds a separate prefab for it.
		getPoint.prePointNumber = Kit.PreImage<GameRecipePointNumber>("prePointNumber", 11);
		Kit.Sprite("RecipeGetPt", getPoint.gameObject);
		// GameRecipe sits under GameMain and gets the finished card prefab.
		Kit.Add<GameRecipe>("GameRecipe", main).preRecipe = Kit.Prefab(c);
	}

	// The little helpers: green ones bring the next row, the red one carries dishes back, blue ones fall.
	private static void BuildKobito(GameObject main) {
		GameObject kobito = Kit.Obj("GameKobito", main);
		kobito.AddComponent<GameKobito>();
		// One sweat prefab is shared by all three helper colours; BuildCharacter makes a separate
		// one.
		GameObject sweat = Sweat();

		GameKobitoGreen green = Kit.Image<GameKobitoGreen>("preKobitoGreen", null, 26);
		green.preKobitoSweat = sweat;
		GameKobitoNext next = Kit.Add<GameKobitoNext>("KobitoNext", kobito);
		Kit.Anim(next.gameObject, "game_kobito_move_next_start", "game_kobito_move_next_turn");
		// The green helper prefab gets five clips, and its mover, KobitoNext, has its own start
		// and turn moves.
		next.preKobitoGreen = Kit.Prefab(green.gameObject, "game_kobito_next_start", "game_kobito_next_turn", "game_kobito_next_tumble", "game_kobito_next_on", "game_kobito_next_sleep");
		Kit.Anim(Kit.Add<GameKobitoNextTumble>("KobitoNextTumble", kobito).gameObject, "game_kobito_move_tumble");

		GameKobitoMiddle middle = Kit.Add<GameKobitoMiddle>("KobitoMiddle", kobito);
		Kit.Anim(middle.gameObject, "game_kobito_move_middle_start");
		// Unlike green and blue, red is a scene object under KobitoMiddle rather than a prefab,
		// with 16 sprites and seven clips.
		GameKobitoRed red = Kit.Image<GameKobitoRed>("KobitoRed", middle.gameObject, 16);
		red.preKobitoSweat = sweat;
		Kit.Anim(red.gameObject, "game_kobito_middle_start", "game_kobito_middle_turn1", "game_kobito_middle_turn2", "game_kobito_middle_turn3",
			"game_kobito_middle_turn4", "game_kobito_middle_turn5", "game_kobito_middle_sleep");

		// Hidden until one falls (GameKobitoLost shows it).
		GameKobitoBlue blue = Kit.Image<GameKobitoBlue>("preKobitoBlue", null, 17);
		blue.preKobitoSweat = sweat;
		blue.GetComponent<Renderer>().enabled = false;
		Animation a = Kit.Anim(blue.gameObject);
		// Both clips last half a second and switch the image twice: lost_turn sets 0 at 0 s and 1
		// at 0.25 s, and trable sets 14, then 15.
		Kit.Clip(a, "game_kobito_lost_turn", Kit.CLIP, "0:setImageData=0", "0.25:setImageData=1");
		Kit.Clip(a, "game_kobito_trable", Kit.CLIP, "0:setImageData=14", "0.25:setImageData=15");
		// One prefab serves both KobitoLost and KobitoTrable.
		GameObject bluePrefab = Kit.Prefab(blue.gameObject);
		GameKobitoLost lost = Kit.Add<GameKobitoLost>("KobitoLost", kobito);
		Kit.Anim(lost.gameObject, "game_kobito_move_lost_turn");
		lost.preKobitoBlue = bluePrefab;
		GameKobitoTrable trable = Kit.Add<GameKobitoTrable>("KobitoTrable", kobito);
		Kit.Anim(trable.gameObject, "game_kobito_move_trable");
		trable.preKobitoBlue = bluePrefab;
	}

	// The sweat that the helpers and the characters wear.
	private static GameObject Sweat() {
		// Each of the two half-second clips sets the image once at 0 s, index 0 for
		// game_kobito_sweat and 1 for the pinch clip. Every call builds a new prefab.
		GameKobitoSweat sweat = Kit.Image<GameKobitoSweat>("preSweat", null, 4);
		Animation a = Kit.Anim(sweat.gameObject);
		Kit.Clip(a, "game_kobito_sweat", Kit.CLIP, "0:setImageData=0");
		Kit.Clip(a, "game_kobito_sweat_pinch", Kit.CLIP, "0:setImageData=1");
		return Kit.Prefab(sweat.gameObject);
	}

	private static void BuildCharacter(GameObject main) {
		GameObject chara = Kit.Obj("GameCharacter", main);
		chara.AddComponent<GameCharacter>();
		// A second sweat prefab, separate from the helpers' one. Pati and Ru share it, and so does
		// Sie through GameParts.JoinSie.
		GameObject sweat = Sweat();
		GameCharacterBalloon balloon = Kit.Image<GameCharacterBalloon>("preBalloon", null, 3);
		Kit.Image<GameCharacterMessage>("CharacterMessage", balloon.gameObject, 12);
		// The balloon prefab holds 3 sprites and a 12-sprite message child; the smoke is a
		// one-sprite prefab with its own clip. The characters share both.
		GameObject balloonPrefab = Kit.Prefab(balloon.gameObject);
		GameObject smoke = Kit.Prefab(Kit.Image<GameCharacterSmoke>("preSmoke", null, 1).gameObject, "game_character_smoke");

		GameCharacterPati pati = Kit.Image<GameCharacterPati>("CharacterPati", chara, 11);
		pati.preSweat = sweat;
		pati.preBalloon = balloonPrefab;
		pati.preSmoke = smoke;
		Animation a = Kit.Anim(pati.gameObject, "game_character_pati_in", "game_character_pati_turn", "game_character_pati_trable");
		Kit.Clip(a, "game_character_pati_start", 2f, "0.5:setBallooon", "1.5:endStartBalloon");

		// Left bare. GameParts.JoinSie adds its renderer, script and clips and copies Pati's
		// sweat, balloon and smoke, so Pati must be built first.
		Kit.Obj("CharacterSie", chara);

		GameCharacterRu ru = Kit.Image<GameCharacterRu>("CharacterRu", chara, 12);
		ru.preSweat = sweat;
		ru.preBalloon = balloonPrefab;
		ru.preSmoke = smoke;
		a = Kit.Anim(ru.gameObject, "game_character_ru_in", "game_character_ru_turn");
		Kit.Clip(a, "game_character_ru_start", 2f, "0.5:setBalloon", "1.5:endStartBalloon");
		// Five clips, game_character_ru_trable1 to game_character_ru_trable5, each 1 s long, call
		// setOrder at 0.5 s.
		for(int i = 1; i <= 5; i++) {
			Kit.Clip(a, "game_character_ru_trable" + i, 1f, "0.5:setOrder");
		}
	}

	private static void BuildStop() {
		// The pause layer sits at the root beside GameMain. Its in and out clips end on
		// endManagerStopIn and endManagerStopOut.
		GameObject stop = Kit.Obj("GameStop", null);
		stop.AddComponent<AudioSource>();
		stop.AddComponent<GameStop>().sound = Kit.Sounds("GameStop", 2);
		Animation a = Kit.Anim(stop);
		Kit.Clip(a, "game_stop_in", Kit.CLIP, "endManagerStopIn");
		Kit.Clip(a, "game_stop_out", Kit.CLIP, "endManagerStopOut");
		// A two-sprite frame prefab with a three-sprite title child, given to StopWaku.
		GameStopWakuData waku = Kit.Image<GameStopWakuData>("preStopWaku", null, 2);
		Kit.Image<GameStopWakuTitle>("StopWakuTitle", waku.gameObject, 3);
		Kit.Add<GameStopWaku>("StopWaku", stop).preStopWaku = Kit.Prefab(waku.gameObject);
	}

	private static void BuildStart() {
		GameObject start = Kit.Obj("GameStart", null);
		// The black line prefab is made here and later reused for GameEnd through
		// GameParts.JoinEnd, so BuildStart must run before Join.
		GameObject line = Kit.Sprite("preBlackLine", null);
		line.AddComponent<GameBlackLine>();
		Kit.Anim(line, "game_blackline_start", "game_blackline_end");
		start.AddComponent<GameStart>().preBlackLine = Kit.Prefab(line);
		GameObject message = Kit.Obj("GameStartMessage", start);
		message.AddComponent<GameStartMessage>();
		GameStartMessageData data = Kit.Image<GameStartMessageData>("StartMessageData", message, 3);
		// Over the 2 s message clip the image steps to 0, 1 and 2 at 0, 0.7 and 1.4 s, and the
		// clip has no end event.
		Kit.Clip(Kit.Anim(data.gameObject), "game_start_message", 2f, "0:setImageData=0", "0.7:setImageData=1", "1.4:setImageData=2");
	}

	/// <summary>
	/// Makes a bare scripted object at the root, takes it out as a prefab with the given clips, and
	/// returns the script so its fields can still be set.
	/// </summary>
	private static T Pre<T>(string name, params string[] clips) where T : MonoBehaviour {
		T t = Kit.Add<T>(name, null);
		Kit.Prefab(t.gameObject, clips);
		return t;
	}

	// prefix + from .. prefix + to.
	private static string[] Names(string prefix, int from, int to) {
		// The length is to - from + 1, so Names("x", 2, 4) gives x2, x3, x4, and to = from - 1
		// gives an empty array.
		string[] s = new string[to - from + 1];
		for(int i = 0; i < s.Length; i++) {
			s[i] = prefix + (from + i);
		}
		return s;
	}
}
