/*
 * Builds a row of GameConst.FOOD_MIDDLE children from preFoodMiddle in Awake, each at its slot
 * offset, then relays the game's lifecycle messages to every child by SendMessage. init gives
 * child i its own entry d.middle[i] and its index for draw order, so d.middle needs at least
 * FOOD_MIDDLE entries. over also puts the children back on their slots before forwarding.
 */
using UnityEngine;

public class GameFoodMiddle : MonoBehaviour {

	Vector3[] POSITION_FOOD_MIDDLE;
	public GameObject preFoodMiddle;
	GameObject[] gFoodMiddle;

	void Awake() {

		// Slots sit 0.52 apart on x; slot 3 is at 3 * 0.52 = 1.56. The table must hold at least
		// GameConst.FOOD_MIDDLE entries or the loop below indexes past it.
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

		gFoodMiddle = new GameObject[GameConst.FOOD_MIDDLE];
		for(int i=0;i<GameConst.FOOD_MIDDLE;++i) {
			gFoodMiddle[i] = (GameObject)Instantiate(preFoodMiddle);
			gFoodMiddle[i].transform.parent = transform;
			gFoodMiddle[i].transform.localPosition = POSITION_FOOD_MIDDLE[i];
		}
	}

	void Start () {
	}

	void Update () {
	}

	/// <summary>
	/// Must follow Awake, because the children it addresses exist only after that; the index sent
	/// with setOrder lets each child set its own draw order.
	/// </summary>
	void init(MainDataGame d) {

		for(int i=0;i<GameConst.FOOD_MIDDLE;++i) {
			gFoodMiddle[i].SendMessage("init",d.middle[i]);
			gFoodMiddle[i].SendMessage("setOrder",i);
		}
	}

	void gameStart() {
		
		for(int i=0;i<GameConst.FOOD_MIDDLE;++i) {
			gFoodMiddle[i].SendMessage("gameStart");
		}
	}

	void turn() {

		for(int i=0;i<GameConst.FOOD_MIDDLE;++i) {
			gFoodMiddle[i].SendMessage("turn");
		}
	}


	void stop() {

		for(int i=0;i<GameConst.FOOD_MIDDLE;++i) {
			gFoodMiddle[i].SendMessage("stop");
		}
	}


	void restart() {

		for(int i=0;i<GameConst.FOOD_MIDDLE;++i) {
			gFoodMiddle[i].SendMessage("restart");
		}
	}


	void over() {
		
		for(int i=0;i<GameConst.FOOD_MIDDLE;++i) {
			// Children move while a round runs, so each is snapped back to its slot before over,
			// and the next round starts aligned.
			gFoodMiddle[i].transform.localPosition = POSITION_FOOD_MIDDLE[i];
			gFoodMiddle[i].SendMessage("over");
		}
	}

	void end() {
		
		for(int i=0;i<GameConst.FOOD_MIDDLE;++i) {
			gFoodMiddle[i].SendMessage("end");
		}
	}
}
