/*
 * Creates GameConst.FOOD_NEXT children from preFoodMiddleNext at fixed offsets and drives them
 * from data.middlenext. Child i always reads entry i: setFood sends its food id as an image, and
 * turn, stop and restart pass the whole StatusFood so the child can pick its clip. init must run
 * before the others, since it stores the data they read, and it sets each child's draw order.
 */
using UnityEngine;

public class GameFoodMiddleToNext : MonoBehaviour {

	private MainDataGame data;

	Vector3[] POSITION_FOOD_MTON;
	public GameObject preFoodMiddleNext;
	GameObject[] gFoodMiddleNext;

	void Awake() {
		// Uses the first five middle-row offsets, 0.52 apart, one per queue place; needs at least
		// GameConst.FOOD_NEXT entries.
		POSITION_FOOD_MTON = new Vector3[]{
			new Vector3(0.0f,0.0f,0.0f),
			new Vector3(0.52f,0.0f,0.0f),
			new Vector3(1.04f,0.0f,0.0f),
			new Vector3(1.56f,0.0f,0.0f),
			new Vector3(2.08f,0.0f,0.0f)
		};

		gFoodMiddleNext = new GameObject[GameConst.FOOD_NEXT];
		for(int i=0;i<GameConst.FOOD_NEXT;++i) {
			gFoodMiddleNext[i] = (GameObject)Instantiate(preFoodMiddleNext);
			gFoodMiddleNext[i].transform.parent = transform;
			gFoodMiddleNext[i].transform.localPosition = POSITION_FOOD_MTON[i];
		}
	}

	void Start () {
	}

	void Update () {
	}

	//data
	void init(MainDataGame d) {

		data = d;

		for(int i=0;i<GameConst.FOOD_NEXT;++i) {
			gFoodMiddleNext[i].SendMessage("setOrder",GameConst.ORDER_FOOD_MIDDLE_NEXT+i);
		}
	}

	//rotation
	void turn() {
		
		setFood();

		for(int i=0;i<GameConst.FOOD_NEXT;++i) {
			// Entries holding FOOD_NONE get no turn message, so no clip starts for them, though
			// setFood above still sets their image.
			if(data.middlenext[i].food != GameConst.FOOD_NONE) {
				gFoodMiddleNext[i].SendMessage("turn",data.middlenext[i]);
			}
		}
	}

	/// <summary>
	/// Refreshes the images only, with no animation.
	/// </summary>
	void turnTrable() {
		setFood();
	}

	void stop() {

		for(int i=0;i<GameConst.FOOD_NEXT;++i) {
			// stop and restart must receive the same StatusFood, since the child rebuilds the clip
			// name from it to find the saved clip.
			gFoodMiddleNext[i].SendMessage("stop",data.middlenext[i]);
		}
	}

	void restart() {
		
		for(int i=0;i<GameConst.FOOD_NEXT;++i) {
			gFoodMiddleNext[i].SendMessage("restart",data.middlenext[i]);
		}
	}


	void over() {
		
		setFood();

		for(int i=0;i<GameConst.FOOD_NEXT;++i) {
			// Children move while their clips play, so they are put back on their offsets here.
			gFoodMiddleNext[i].transform.localPosition = POSITION_FOOD_MTON[i];
		}
	}

	void setFood () {

		for(int i=0;i<GameConst.FOOD_NEXT;++i) {
			gFoodMiddleNext[i].SendMessage("setImage",data.middlenext[i].food);
		}
	}
}
