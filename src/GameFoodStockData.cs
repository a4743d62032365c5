/*
 * Shows one stock slot's food and animates it shifting along the row. init binds the StatusFood
 * shared with the game data, and gameStart and end bracket the period in which LateUpdate keeps
 * the slot from trailing behind its target. turn refreshes the image and, when the slot holds food
 * and stock.current is above 0, plays the clip chosen by current. stop and restart pause and
 * resume that clip.
 */
using UnityEngine;

public class GameFoodStockData : MonoBehaviour
{
	private StatusFood stock;
	
	private Vector3[] POSITION_FOOD_STOCK;
	public GameObject preFoodData;
	
	private GameObject gFoodData;
	
	string[] ANIME_NAME;
	
	private bool[] bAnime;
	private float[] sTime;
	
	private bool bUpdate;
	
	void Awake()
	{
		POSITION_FOOD_STOCK = new Vector3[GameConst.FOOD_STOCK]
		{new Vector3(0, 0, 0), new Vector3(0.52f, 0, 0), new Vector3(1.04f, 0, 0), 
			new Vector3(1.56f, 0, 0), new Vector3(2.08f, 0, 0), new Vector3(2.6f, 0, 0), 
			new Vector3(3.12f, 0, 0), new Vector3(3.64f, 0, 0), new Vector3(4.16f, 0, 0), 
			new Vector3(4.68f, 0, 0)
		};
		gFoodData = Instantiate(preFoodData) as GameObject;
		gFoodData.transform.parent = transform;
		gFoodData.transform.localPosition = Vector3.zero;
		
		// Index 0 has no name and is never played: turn needs current above 0, and stop and
		// restart start at 1.
		ANIME_NAME = new string[GameConst.FOOD_STOCK]
		{string.Empty, "game_food_stock2", "game_food_stock3", "game_food_stock4", "game_food_stock5", 
			"game_food_stock6", "game_food_stock7", "game_food_stock8", "game_food_stock9", "game_food_stock10"
		};
		bAnime = new bool[ANIME_NAME.Length];
		sTime = new float[ANIME_NAME.Length];
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			bAnime[i] = false;
			sTime[i] = 0;
		}
		
		bUpdate = false;
	}
	
	// Use this for initialization
	void Start() {}
	// Update is called once per frame
	void Update() {}
	
	void LateUpdate() {
		// LateUpdate runs after the frame's animation is applied, so the position set here
		// overrides the clip.
		if (bUpdate && stock.food != GameConst.FOOD_NONE && stock.current > 0) {
			// Clamps x from below: with after = 3 and x = 1.2, the slot jumps to (1.56, 0, 0),
			// while a slot already further right is left alone.
			if (transform.localPosition.x < POSITION_FOOD_STOCK[stock.after].x) {
				transform.localPosition = POSITION_FOOD_STOCK[stock.after];
			}
		}
	}
	
	void setOrder(int i) {
		// The caller passes only the slot index; the base order is added here.
		gFoodData.GetComponent<Renderer>().sortingOrder = GameConst.ORDER_FOOD_STOCK + i;
	}
	
	void init(StatusFood s) {
		stock = s;
	}
	
	void gameStart() {
		bUpdate = true;
	}
	
	void turn() {
		setFood();
		if (stock.food != GameConst.FOOD_NONE && stock.current > 0) {
			CommonFunction.turnAnime(GetComponent<Animation>(), ANIME_NAME[stock.current]);
		}
	}
	
	void stop() {
		for (int i = 1; i < ANIME_NAME.Length; i++) {
			if (GetComponent<Animation>().IsPlaying(ANIME_NAME[i])) {
				bAnime[i] = true;
				sTime[i] = GetComponent<Animation>()[ANIME_NAME[i]].time;
				GetComponent<Animation>().Stop(ANIME_NAME[i]);
			}
		}
	}
	
	void restart() {
		for (int i = 1; i < ANIME_NAME.Length; i++) {
			if (bAnime[i]) {
				bAnime[i] = false;
				GetComponent<Animation>()[ANIME_NAME[i]].time = sTime[i];
				GetComponent<Animation>().Play(ANIME_NAME[i]);
			}
		}
	}
	
	void over() {
		setFood();
	}
	
	void end() {
		bUpdate = false;
	}
	
	void setFood() {
		gFoodData.SendMessage("setImage", stock.food);
	}
}
