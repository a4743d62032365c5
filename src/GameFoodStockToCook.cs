/*
 * Shows ten slots of food taken from stock for cooking and relays phases to them using
 * data.stockcook. init must run first to store the game data and to give each slot a sorting order
 * counting up from ORDER_FOOD_STOCK_COOK. turn sets every slot's image, then starts clips only on
 * slots whose food is not FOOD_NONE. turnHalf, stop and restart also skip empty slots.
 */
using UnityEngine;

public class GameFoodStockToCook : MonoBehaviour
{
	private MainDataGame data;
	
	private Vector3[] POSITION_FOOD_COOK;
	public GameObject preFoodStockCook;
	
	private GameObject[] gFoodStockCook;
	
	void Awake()
	{
		POSITION_FOOD_COOK = new Vector3[GameConst.FOOD_STOCK]
		{new Vector3(0, 0, 0), new Vector3(0.52f, 0, 0), new Vector3(1.04f, 0, 0), 
			new Vector3(1.56f, 0, 0), new Vector3(2.08f, 0, 0), new Vector3(2.6f, 0, 0), 
			new Vector3(3.12f, 0, 0), new Vector3(3.64f, 0, 0), new Vector3(4.16f, 0, 0), 
			new Vector3(4.68f, 0, 0)
		};
		
		gFoodStockCook = new GameObject[GameConst.FOOD_STOCK];
		for (int i = 0; i < GameConst.FOOD_STOCK; i++) {
			gFoodStockCook[i] = Instantiate(preFoodStockCook) as GameObject;
			gFoodStockCook[i].transform.parent = transform;
			gFoodStockCook[i].transform.localPosition = POSITION_FOOD_COOK[i];
		}
	}
	
	// Use this for initialization
	void Start() {}
	// Update is called once per frame
	void Update() {}
	
	void init(MainDataGame d) {
		data = d;
		for (int i = 0; i < GameConst.FOOD_STOCK; i++) {
			gFoodStockCook[i].SendMessage("setOrder", GameConst.ORDER_FOOD_STOCK_COOK + i);
		}
	}
	
	void turn() {
		setFood();
		for (int i = 0; i < GameConst.FOOD_STOCK; i++) {
			if (data.stockcook[i].food != GameConst.FOOD_NONE) {
				// The whole StatusFood goes along because the child picks its clip from current
				// and card.
				gFoodStockCook[i].SendMessage("turn", data.stockcook[i]);
			}
		}
	}
	
	void turnHalf() {
		for (int i = 0; i < GameConst.FOOD_STOCK; i++) {
			if (data.stockcook[i].food != GameConst.FOOD_NONE) {
				gFoodStockCook[i].SendMessage("turnHalf");
			}
		}
	}
	
	void stop() {
		for (int i = 0; i < GameConst.FOOD_STOCK; i++) {
			if (data.stockcook[i].food != GameConst.FOOD_NONE) {
				// stop and restart pass the same entry, so current and card must not change
				// between them or restart looks up a different clip.
				gFoodStockCook[i].SendMessage("stop", data.stockcook[i]);
			}
		}
	}
	
	void restart() {
		for (int i = 0; i < GameConst.FOOD_STOCK; i++) {
			if (data.stockcook[i].food != GameConst.FOOD_NONE) {
				gFoodStockCook[i].SendMessage("restart", data.stockcook[i]);
			}
		}
	}
	
	void setFood() {
		for (int i = 0; i < GameConst.FOOD_STOCK; i++) {
			gFoodStockCook[i].SendMessage("setImage", data.stockcook[i].food);
		}
	}
}
