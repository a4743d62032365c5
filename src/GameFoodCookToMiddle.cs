using UnityEngine;

/// <summary>
/// The dishes the middle cards cooked this turn, rising out of the pot into the middle row at the
/// slot given by cookmiddle.after, each with its steam shown while it is fresh.
/// </summary>
public class GameFoodCookToMiddle : MonoBehaviour {

	private MainDataGame data;

	Vector3[] POSITION_FOOD_MIDDLE;
	public GameObject preFoodData;
	public GameObject preFoodSmoke;
	GameObject[] gFoodCookMiddle;
	GameObject[] gFoodSmoke;

	string ANIME_NAME;
	bool bAnime;
	float sTime;

	void Awake() {

		// Same spacing as the row table in GameFoodMiddle; GameMain gives each new dish the slot
		// it will take there next turn, so index i is after.
		POSITION_FOOD_MIDDLE = new Vector3[]{
			new Vector3(0.0f,0.0f,0.0f),
			new Vector3(0.52f,0.0f,0.0f),
			new Vector3(1.04f,0.0f,0.0f),
			new Vector3(1.56f,0.0f,0.0f),
			new Vector3(2.08f,0.0f,0.0f),
			new Vector3(2.6f,0.0f,0.0f),
			new Vector3(3.12f,0.0f,0.0f),
			new Vector3(3.64f,0.0f,0.0f),
			new Vector3(4.16f,0.0f,0.0f),
			new Vector3(4.68f,0.0f,0.0f)
		};

		gFoodCookMiddle = new GameObject[GameConst.FOOD_MIDDLE];
		gFoodSmoke = new GameObject[GameConst.FOOD_MIDDLE];
		for(int i=0;i<GameConst.FOOD_MIDDLE;++i) {
			gFoodCookMiddle[i] = (GameObject)Instantiate(preFoodData);
			gFoodCookMiddle[i].transform.parent = transform;
			gFoodCookMiddle[i].transform.localPosition = POSITION_FOOD_MIDDLE[i];
			// The steam is a child of its dish, so it rises with it.
			gFoodSmoke[i] = (GameObject)Instantiate(preFoodSmoke);
			gFoodSmoke[i].transform.parent = gFoodCookMiddle[i].transform;
			gFoodSmoke[i].transform.localPosition = Vector3.zero;
		}

		ANIME_NAME = "game_food_cook_middle";
		bAnime = false;
		sTime = 0.0f;
	}

	void Start () {
	}

	void Update () {
	}

	//data
	void init(MainDataGame d) {

		data = d;

		for(int i=0;i<GameConst.FOOD_MIDDLE;++i) {
			gFoodCookMiddle[i].GetComponent<Renderer>().sortingOrder = GameConst.ORDER_FOOD_COOK_MIDDLE+i;
			gFoodSmoke[i].GetComponent<Renderer>().sortingOrder = GameConst.ORDER_FOOD_COOK_MIDDLE+i;
			gFoodSmoke[i].SendMessage("setEnabled",false);
		}
	}

	//rotation
	void turn() {

		// The next turn moves these dishes into the middle row, so every slot is redrawn: a slot
		// with no new dish shows nothing and has no steam.
		for(int i=0;i<GameConst.FOOD_MIDDLE;++i) {
			gFoodCookMiddle[i].SendMessage("setImage",data.cookmiddle[i].food);
			gFoodSmoke[i].SendMessage("setEnabled",data.cookmiddle[i].food != GameConst.FOOD_NONE);
		}

		CommonFunction.turnAnime(GetComponent<Animation>(),ANIME_NAME);
	}

	void stop() {

		if(GetComponent<Animation>().IsPlaying(ANIME_NAME)) {
			bAnime = true;
			sTime = GetComponent<Animation>()[ANIME_NAME].time;
			GetComponent<Animation>().Stop(ANIME_NAME);
		}
	}

	void restart() {

		if(bAnime) {
			bAnime = false;
			GetComponent<Animation>()[ANIME_NAME].time = sTime;
			GetComponent<Animation>().Play(ANIME_NAME);
		}
	}
}
