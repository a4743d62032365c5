/*
 * Handles one middle slot. It holds the StatusFood given by init and spawns one preFoodData child,
 * whose image setFood sets to middle.food. On turn it plays the move clip picked by
 * middle.current. stop records which clips were playing and at what time, and restart resumes
 * them. Between gameStart and end, LateUpdate stops the object at slot middle.after once its x
 * reaches that slot.
 */
using UnityEngine;

public class GameFoodMiddleData : MonoBehaviour {

	private  StatusFood middle;

	Vector3[] POSITION_FOOD_MIDDLE;
	public GameObject preFoodData;
	GameObject gFoodData;

	string[] ANIME_NAME;
	bool[] bAnime;
	float[] sTime;

	bool bUpdate;
	
	void Awake() {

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
		
		gFoodData = (GameObject)Instantiate(preFoodData);
		gFoodData.transform.parent = transform;
		gFoodData.transform.localPosition = Vector3.zero;

		// Index n names the clip for current n. Index 0 is never played, since turn plays only
		// when current > 0 and stop and restart loop from 1.
		ANIME_NAME = new string[]{
			string.Empty,
			"game_food_middle2",
			"game_food_middle3",
			"game_food_middle4",
			"game_food_middle5",
			"game_food_middle6",
			"game_food_middle7",
			"game_food_middle8",
			"game_food_middle9",
			"game_food_middle10"};
		bAnime = new bool[ANIME_NAME.Length];
		sTime = new float[ANIME_NAME.Length];
		for(int i=0;i<ANIME_NAME.Length;++i) {
			bAnime[i] = false;
			sTime[i] = 0.0f;
		}
		bUpdate = false;
	}

	void Start () {

	}

	void Update () {
	}

	void LateUpdate() {
		
		// Runs after animation each frame. Once x is at or left of the target slot, the object is
		// snapped exactly onto it; for example, after = 2 holds x at 1.04.
		if(bUpdate) {
			if(middle.food != GameConst.FOOD_NONE && middle.current > 0) {
				if(transform.localPosition.x <= POSITION_FOOD_MIDDLE[middle.after].x) {
					transform.localPosition = POSITION_FOOD_MIDDLE[middle.after];
				}
			}
		}
	}
	


	void setOrder(int i) {
		// Slot i draws at ORDER_FOOD_MIDDLE + i, so later slots render above earlier ones.
		gFoodData.GetComponent<Renderer>().sortingOrder = GameConst.ORDER_FOOD_MIDDLE + i;
	}

	//data
	void init(StatusFood m) {

		middle = m;
	}
	
	//game start animation
	void gameStart() {
		
		bUpdate = true;
	}

	void turn() {

		// The image is refreshed on every turn, even when no clip plays because food is FOOD_NONE
		// or current is 0.
		setFood();
		
		if(middle.food != GameConst.FOOD_NONE && middle.current > 0) {
			CommonFunction.turnAnime(GetComponent<Animation>(),ANIME_NAME[middle.current]);
		}
	}

	void stop() {
		for(int i=1;i<ANIME_NAME.Length;++i) {
			if(GetComponent<Animation>().IsPlaying(ANIME_NAME[i])) {
				bAnime[i] = true;
				// The time is read before Stop, since Stop rewinds the clip and the position would
				// be lost.
				sTime[i] = GetComponent<Animation>()[ANIME_NAME[i]].time;
				GetComponent<Animation>().Stop(ANIME_NAME[i]);
			}
		}
	}

	void restart() {
		for(int i=1;i<ANIME_NAME.Length;++i) {
			if(bAnime[i]) {
				bAnime[i] = false;
				// The saved time is restored before Play, so the clip resumes from where stop left
				// it.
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

	void setFood () {
		
		//食べ物表示
		gFoodData.SendMessage("setImage",middle.food);
	}
}
