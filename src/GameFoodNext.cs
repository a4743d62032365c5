/*
 * Shows the queue of upcoming foods. Awake spawns GameConst.FOOD_NEXT children along a diagonal,
 * and init stores the data and sets draw orders. turn resets the children to their start
 * positions, redraws images from data.next with tumbling entries cleared, and plays the shared
 * clip on this object. It then sends turnNext with its index to each child that is not tumbling.
 * turnTrable and over reset positions and clear every image.
 */
using UnityEngine;

public class GameFoodNext : MonoBehaviour {

	private MainDataGame data;

	Vector3[] POSITION_FOOD_NEXT;
	public GameObject preFoodNext;
	GameObject[] gFoodNext;
	
	string ANIME_NAME;
	bool bAnime;
	float sTime;

	void Awake() {
		// Slot i sits at i times (-0.19, -0.34); for example, slot 3 is at (-0.57, -1.02).
		POSITION_FOOD_NEXT = new Vector3[]{
			new Vector3(0.0f,		0.0f,	0.0f),
			new Vector3(-0.19f,	-0.34f,	0.0f),
			new Vector3(-0.38f,	-0.68f,	0.0f),
			new Vector3(-0.57f,	-1.02f,	0.0f),
			new Vector3(-0.76f,	-1.36f,	0.0f)
		};

		gFoodNext = new GameObject[GameConst.FOOD_NEXT];
		for(int i=0;i<GameConst.FOOD_NEXT;++i) {
			gFoodNext[i] = (GameObject)Instantiate(preFoodNext);
			gFoodNext[i].transform.parent = transform;
			gFoodNext[i].transform.localPosition = POSITION_FOOD_NEXT[i];
		}

		ANIME_NAME = "game_food_next";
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

		for(int i=0;i<GameConst.FOOD_NEXT;++i) {
			gFoodNext[i].SendMessage("setOrder",GameConst.ORDER_FOOD_NEXT+i);
		}
	}

	//rotation
	void turn() {

		// Positions are reset before the images and clip, so each turn starts from the fixed
		// offsets.
		setInitMove();
		setFood();

		CommonFunction.turnAnime(GetComponent<Animation>(),ANIME_NAME);

		for(int i=0;i<GameConst.FOOD_NEXT;++i) {
			// Tumbling entries get no turnNext, and their image was cleared by setFood.
			if(!data.next[i].tumble) {
				gFoodNext[i].SendMessage("turnNext",i);
			}
		}
	}

	void turnTrable() {

		setInitMove();
		clearFood();
	}

	void stop() {

		// Only a clip that is playing is paused. bAnime then tells restart whether to resume it,
		// and each child gets its index to pause its own motion.
		if(GetComponent<Animation>().IsPlaying(ANIME_NAME)) {
			bAnime = true;
			sTime = GetComponent<Animation>()[ANIME_NAME].time;
			GetComponent<Animation>().Stop(ANIME_NAME);
		}

		for(int i=0;i<GameConst.FOOD_NEXT;++i) {
			gFoodNext[i].SendMessage("stopNext",i);
		}
	}

	void restart() {
		
		if(bAnime) {
			bAnime = false;
			GetComponent<Animation>()[ANIME_NAME].time = sTime;
			GetComponent<Animation>().Play(ANIME_NAME);
		}
		
		// Children are resumed even when this object's clip was not playing, since they keep their
		// own state.
		for(int i=0;i<GameConst.FOOD_NEXT;++i) {
			gFoodNext[i].SendMessage("restartNext",i);
		}
	}


	void over() {

		setInitMove();
		clearFood();
	}

	void setFood () {

		for(int i=0;i<GameConst.FOOD_NEXT;++i) {
			if(data.next[i].tumble) {
				gFoodNext[i].SendMessage("setImageClear");
			} else {
				gFoodNext[i].SendMessage("setImage",data.next[i].food);
			}
		}
	}

	void clearFood() {
		for(int i=0;i<GameConst.FOOD_NEXT;++i) {
			gFoodNext[i].SendMessage("setImageClear");
		}
	}

	void setInitMove() {
		
		for(int i=0;i<GameConst.FOOD_NEXT;++i) {
			gFoodNext[i].SendMessage("initPosition");
		}
	}
}
