using UnityEngine;

/// <summary>
/// Up to five foods carried from the belt's last column to the cooking card that used them, sort
/// orders 1200 to 1204.
/// </summary>
public class GameFoodBeltToCook : MonoBehaviour
{
	private MainDataGame data;
	
	private Vector3[] POSITION_FOOD_BELT_COOK;
	public GameObject preFoodBeltCook;
	
	private GameObject[] gFoodBeltCook;
	
	string[,] ANIME_NAME;
	
	private bool[] bAnime;
	private float[] sTime;
	
	void Awake()
	{
		// The rows of the belt's last column, each 0.34 down and 0.18 left of the one above.
		POSITION_FOOD_BELT_COOK = new Vector3[GameConst.FOOD_BELT_Y]
		{new Vector3(0, 0, 0), new Vector3(-0.18f, -0.34f, 0), new Vector3(-0.36f, -0.68f, 0), 
			new Vector3(-0.54f, -1.02f, 0), new Vector3(-0.72f, -1.36f, 0)
		};
		
		gFoodBeltCook = new GameObject[GameConst.FOOD_BELT_Y];
		for (int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
			gFoodBeltCook[i] = Instantiate(preFoodBeltCook) as GameObject;
			gFoodBeltCook[i].transform.parent = transform;
			gFoodBeltCook[i].transform.localPosition = POSITION_FOOD_BELT_COOK[i];
		}
		
		// Rows are indexed by current (belt row 0 to 4), columns by card (0 to 3).
		ANIME_NAME = new string[GameConst.FOOD_BELT_Y, CommonConst.ITEM_CARD]
		{{"game_food_belt_cook11", "game_food_belt_cook12", "game_food_belt_cook13", "game_food_belt_cook14"}, 
			{"game_food_belt_cook21", "game_food_belt_cook22", "game_food_belt_cook23", "game_food_belt_cook24"}, 
			{"game_food_belt_cook31", "game_food_belt_cook32", "game_food_belt_cook33", "game_food_belt_cook34"}, 
			{"game_food_belt_cook41", "game_food_belt_cook42", "game_food_belt_cook43", "game_food_belt_cook44"}, 
			{"game_food_belt_cook51", "game_food_belt_cook52", "game_food_belt_cook53", "game_food_belt_cook54"}
		};
		
		bAnime = new bool[GameConst.FOOD_BELT_Y];
		sTime = new float[GameConst.FOOD_BELT_Y];
		for (int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
			bAnime[i] = false;
			sTime[i] = 0;
		}
	}
	
	// Use this for initialization
	void Start() {}
	// Update is called once per frame
	void Update() {}
	
	void init(MainDataGame d) {
		data = d;
		for (int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
			gFoodBeltCook[i].GetComponent<Renderer>().sortingOrder = GameConst.ORDER_FOOD_BELT_COOK + i;
		}
	}
	
	/// <summary>
	/// Every image is refreshed, including empty ones, but only slots holding food animate.
	/// </summary>
	void turn() {
		setFood();
		for (int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
			if (data.beltcook[i].food != GameConst.FOOD_NONE) {
				CommonFunction.turnAnime(gFoodBeltCook[i].GetComponent<Animation>(), getAnimeName(data.beltcook[i]));
			}
		}
	}
	
	/// <summary>
	/// Halfway through a turn the foods have reached the pot and are cleared to image 0.
	/// </summary>
	void turnHalf() {
		for (int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
			if (data.beltcook[i].food != GameConst.FOOD_NONE) {
				gFoodBeltCook[i].SendMessage("setImage", 0);
			}
		}
	}
	
	/// <summary>
	/// The clip is found again from current and card, which do not change until the next turn.
	/// </summary>
	void stop() {
		for (int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
			if (data.beltcook[i].food != GameConst.FOOD_NONE
			    && gFoodBeltCook[i].GetComponent<Animation>().IsPlaying(getAnimeName(data.beltcook[i]))) {
				bAnime[i] = true;
				sTime[i] = gFoodBeltCook[i].GetComponent<Animation>()[getAnimeName(data.beltcook[i])].time;
				gFoodBeltCook[i].GetComponent<Animation>().Stop(getAnimeName(data.beltcook[i]));
			}
		}
	}
	
	void restart() {
		for (int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
			if (bAnime[i]) {
				bAnime[i] = false;
				gFoodBeltCook[i].GetComponent<Animation>()[getAnimeName(data.beltcook[i])].time = sTime[i];
				gFoodBeltCook[i].GetComponent<Animation>().Play(getAnimeName(data.beltcook[i]));
			}
		}
	}
	
	void setFood() {
		for (int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
			gFoodBeltCook[i].SendMessage("setImage", data.beltcook[i].food);
		}
	}
	
	string getAnimeName(StatusFood f) {
		return ANIME_NAME[f.current, f.card];
	}
}
