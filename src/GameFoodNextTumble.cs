/*
 * Lays out the queue of upcoming foods as five child slots and relays game phases to them. init
 * stores the shared MainDataGame and must come before turn, stop or restart, which read data.next.
 * turn resets slot positions, loads images, plays this object's tumble clip and then starts the
 * slot clip of each tumbling entry. turnTrable and over reset and blank every slot, while stop and
 * restart pause and resume both the tumble clip and each slot.
 */
using UnityEngine;

public class GameFoodNextTumble : MonoBehaviour
{
	private MainDataGame data;
	
	private Vector3[] POSITION_FOOD_NEXT;
	public GameObject preFoodNext;
	
	private GameObject[] gFoodNext;
	
	private string ANIME_NAME;
	
	private bool bAnime;
	private float sTime;
	
	void Awake()
	{
		// The sized initializer only compiles if GameConst.FOOD_NEXT is a constant equal to 5.
		// Slots step by (-0.19, -0.34), so slot 3 sits at (-0.57, -1.02).
		POSITION_FOOD_NEXT = new Vector3[GameConst.FOOD_NEXT]
		{new Vector3(0, 0, 0), new Vector3(-0.19f, -0.34f, 0), new Vector3(-0.38f, -0.68f, 0), 
			new Vector3(-0.57f, -1.02f, 0), new Vector3(-0.76f, -1.36f, 0)
		};
		
		gFoodNext = new GameObject[GameConst.FOOD_NEXT];
		for (int i = 0; i < GameConst.FOOD_NEXT; i++) {
			gFoodNext[i] = Instantiate(preFoodNext) as GameObject;
			gFoodNext[i].transform.parent = transform;
			gFoodNext[i].transform.localPosition = POSITION_FOOD_NEXT[i];
		}
		
		ANIME_NAME = "game_food_next_tumble";
		bAnime = false;
		sTime = 0;
	}
	
	void init(MainDataGame d) {
		data = d;
		for (int i = 0; i < GameConst.FOOD_NEXT; i++) {
			// Each later slot gets a higher sorting order, so it draws over the one before it.
			gFoodNext[i].SendMessage("setOrder", GameConst.ORDER_FOOD_NEXT + i);
		}
	}
	
	// Use this for initialization
	void Start() {}
	// Update is called once per frame
	void Update() {}
	
	void turn() {
		setInitMove();
		setFood();
		CommonFunction.turnAnime(GetComponent<Animation>(), ANIME_NAME);
		for (int i = 0; i < GameConst.FOOD_NEXT; i++) {
			if (data.next[i].tumble) {
				// Passing i lets the child pick its own clip by slot index.
				gFoodNext[i].SendMessage("turnNext", i);
			}
		}
	}
	
	void turnTrable() {
		setInitMove();
		clearFood();
	}
	
	void stop() {
		if (GetComponent<Animation>().IsPlaying(ANIME_NAME)) {
			bAnime = true;
			sTime = GetComponent<Animation>()[ANIME_NAME].time;
			GetComponent<Animation>().Stop(ANIME_NAME);
		}
		for (int i = 0; i < GameConst.FOOD_NEXT; i++) {
			gFoodNext[i].SendMessage("stopNext", i);
		}
	}
	
	void restart() {
		if (bAnime) {
			bAnime = false;
			GetComponent<Animation>()[ANIME_NAME].time = sTime;
			GetComponent<Animation>().Play(ANIME_NAME);
		}
		for (int i = 0; i < GameConst.FOOD_NEXT; i++) {
			gFoodNext[i].SendMessage("restartNext", i);
		}
	}
	
	void over() {
		setInitMove();
		clearFood();
	}
	
	void setFood() {
		for (int i = 0; i < GameConst.FOOD_NEXT; i++) {
			if (data.next[i].tumble) {
				gFoodNext[i].SendMessage("setImage", data.next[i].food);
			} else {
				gFoodNext[i].SendMessage("setImageClear");
			}
		}
	}
	
	void clearFood() {
		for (int i = 0; i < GameConst.FOOD_NEXT; i++) {
			gFoodNext[i].SendMessage("setImageClear");
		}
	}
	
	void setInitMove() {
		for (int i = 0; i < GameConst.FOOD_NEXT; i++) {
			gFoodNext[i].SendMessage("initPosition");
		}
	}
}
