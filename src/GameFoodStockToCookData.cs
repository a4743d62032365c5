/*
 * Animates one cooking slot, choosing the clip from a table indexed by a StatusFood's current and
 * card. turn plays that clip, stop saves its time and halts it, and restart resumes from the saved
 * time. Each current and card pair keeps its own flag and saved time. turnHalf swaps the food
 * image to index 0 without touching the clip.
 */
using UnityEngine;

public class GameFoodStockToCookData : MonoBehaviour
{
	public GameObject preFoodData;
	
	private GameObject gFoodData;
	
	string[,] ANIME_NAME;
	
	private bool[,] bAnime;
	private float[,] sTime;
	
	void Awake()
	{
		gFoodData = Instantiate(preFoodData) as GameObject;
		gFoodData.transform.parent = transform;
		gFoodData.transform.localPosition = Vector3.zero;
		
		// This only compiles if the row count equals GameConst.FOOD_STOCK (10) and the column
		// count equals CommonConst.ITEM_CARD (4). For example, current = 2 with card = 1 selects
		// game_food_cook32, and the last row uses 0 in place of 10.
		ANIME_NAME = new string[GameConst.FOOD_STOCK, CommonConst.ITEM_CARD]
		{{"game_food_cook11", "game_food_cook12", "game_food_cook13", "game_food_cook14"}, 
			{"game_food_cook21", "game_food_cook22", "game_food_cook23", "game_food_cook24"}, 
			{"game_food_cook31", "game_food_cook32", "game_food_cook33", "game_food_cook34"}, 
			{"game_food_cook41", "game_food_cook42", "game_food_cook43", "game_food_cook44"}, 
			{"game_food_cook51", "game_food_cook52", "game_food_cook53", "game_food_cook54"}, 
			{"game_food_cook61", "game_food_cook62", "game_food_cook63", "game_food_cook64"}, 
			{"game_food_cook71", "game_food_cook72", "game_food_cook73", "game_food_cook74"}, 
			{"game_food_cook81", "game_food_cook82", "game_food_cook83", "game_food_cook84"}, 
			{"game_food_cook91", "game_food_cook92", "game_food_cook93", "game_food_cook94"}, 
			{"game_food_cook01", "game_food_cook02", "game_food_cook03", "game_food_cook04"}
		};
		
		bAnime = new bool[GameConst.FOOD_STOCK, CommonConst.ITEM_CARD];
		sTime = new float[GameConst.FOOD_STOCK, CommonConst.ITEM_CARD];
		for (int i = 0; i < GameConst.FOOD_STOCK; i++) {
			for (int j = 0; j < CommonConst.ITEM_CARD; j++) {
				bAnime[i, j] = false;
				sTime[i, j] = 0;
			}
		}
	}
	
	// Use this for initialization
	void Start() {}
	// Update is called once per frame
	void Update() {}
	
	void setOrder(int order) {
		gFoodData.GetComponent<Renderer>().sortingOrder = order;
	}
	
	void turn(StatusFood f) {
		CommonFunction.turnAnime(GetComponent<Animation>(), ANIME_NAME[f.current, f.card]);
	}
	
	void turnHalf() {
		setImage(0);
	}
	
	void stop(StatusFood f) {
		// Only a clip that is actually playing is recorded, so a restart without a preceding stop
		// leaves it alone.
		if (GetComponent<Animation>().IsPlaying(ANIME_NAME[f.current, f.card])) {
			bAnime[f.current, f.card] = true;
			sTime[f.current, f.card] = GetComponent<Animation>()[ANIME_NAME[f.current, f.card]].time;
			GetComponent<Animation>().Stop(ANIME_NAME[f.current, f.card]);
		}
	}
	
	void restart(StatusFood f) {
		if (bAnime[f.current, f.card]) {
			bAnime[f.current, f.card] = false;
			// Setting time before Play resumes the clip from where stop left it.
			GetComponent<Animation>()[ANIME_NAME[f.current, f.card]].time = sTime[f.current, f.card];
			GetComponent<Animation>().Play(ANIME_NAME[f.current, f.card]);
		}
	}
	
	void setImage(int i) {
		gFoodData.SendMessage("setImage", i);
	}
}
