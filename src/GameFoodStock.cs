/*
 * Builds ten stock slots in a row and forwards each game phase to every slot. init hands slot i
 * the matching StatusFood from d.stock and its index for sorting. gameStart, turn, stop, restart
 * and end are relayed unchanged, while over first puts each slot back at its home position.
 */
using UnityEngine;

public class GameFoodStock : MonoBehaviour
{
	private Vector3[] POSITION_FOOD_STOCK;
	public GameObject preFoodStock;
	
	private GameObject[] gFoodStock;
	
	void Awake()
	{
		// GameConst.FOOD_STOCK must be a constant equal to 10 for this initializer. Slots sit 0.52
		// apart on x, so slot 9 is at 4.68.
		POSITION_FOOD_STOCK = new Vector3[GameConst.FOOD_STOCK]
		{new Vector3(0, 0, 0), new Vector3(0.52f, 0, 0), new Vector3(1.04f, 0, 0), 
			new Vector3(1.56f, 0, 0), new Vector3(2.08f, 0, 0), new Vector3(2.6f, 0, 0), 
			new Vector3(3.12f, 0, 0), new Vector3(3.64f, 0, 0), new Vector3(4.16f, 0, 0), 
			new Vector3(4.68f, 0, 0)
		};
		
		gFoodStock = new GameObject[GameConst.FOOD_STOCK];
		for (int i = 0; i < GameConst.FOOD_STOCK; i++) {
			gFoodStock[i] = Instantiate(preFoodStock) as GameObject;
			gFoodStock[i].transform.parent = transform;
			gFoodStock[i].transform.localPosition = POSITION_FOOD_STOCK[i];
		}
	}
	
	// Use this for initialization
	void Start() {}
	// Update is called once per frame
	void Update() {}
	
	void init(MainDataGame d) {
		for (int i = 0; i < GameConst.FOOD_STOCK; i++) {
			gFoodStock[i].SendMessage("init", d.stock[i]);
			gFoodStock[i].SendMessage("setOrder", i);
		}
	}
	
	void gameStart() {
		for (int i = 0; i < GameConst.FOOD_STOCK; i++) {
			gFoodStock[i].SendMessage("gameStart");
		}
	}
	
	void turn() {
		for (int i = 0; i < GameConst.FOOD_STOCK; i++) {
			gFoodStock[i].SendMessage("turn");
		}
	}
	
	void stop() {
		for (int i = 0; i < GameConst.FOOD_STOCK; i++) {
			gFoodStock[i].SendMessage("stop");
		}
	}
	
	void restart() {
		for (int i = 0; i < GameConst.FOOD_STOCK; i++) {
			gFoodStock[i].SendMessage("restart");
		}
	}
	
	void over() {
		for (int i = 0; i < GameConst.FOOD_STOCK; i++) {
			// The slots move themselves while the game runs, so over snaps them back to the layout
			// before they redraw.
			gFoodStock[i].transform.localPosition = POSITION_FOOD_STOCK[i];
			gFoodStock[i].SendMessage("over");
		}
	}
	
	void end() {
		for (int i = 0; i < GameConst.FOOD_STOCK; i++) {
			gFoodStock[i].SendMessage("end");
		}
	}
}
