/*
 * Shows five trouble slots and chooses which clip each one plays from the shared game data. init
 * stores MainDataGame and sets sorting orders, and turn and setFood copy data.trable into the slot
 * images. turnTrable picks clean, stay or stay-clean clips by scene and data.trableClean. over
 * puts every occupied slot into its stay clip, and stop and restart reach only slots holding food.
 */
using UnityEngine;

public class GameFoodTrableWitch : MonoBehaviour
{
	private MainDataGame data;
	
	private Vector3[] POSITION_FOOD_TRABLE;
	public GameObject preFoodTrable;
	
	private GameObject[] gFoodTrable;
	
	void Awake()
	{
		// The initializer requires GameConst.FOOD_TRABLE to be 5. Slot 0 is at the origin, and
		// later slots step x by -0.18 and y by -0.34 after a larger first drop to -0.84.
		POSITION_FOOD_TRABLE = new Vector3[GameConst.FOOD_TRABLE]
		{new Vector3(0, 0, 0), new Vector3(-0.18f, -0.84f, 0), new Vector3(-0.36f, -1.18f, 0), 
			new Vector3(-0.54f, -1.52f, 0), new Vector3(-0.72f, -1.86f, 0)
		};
		
		gFoodTrable = new GameObject[GameConst.FOOD_TRABLE];
		for (int i = 0; i < GameConst.FOOD_TRABLE; i++) {
			gFoodTrable[i] = Instantiate(preFoodTrable) as GameObject;
			gFoodTrable[i].transform.parent = transform;
			gFoodTrable[i].transform.localPosition = POSITION_FOOD_TRABLE[i];
		}
	}
	
	// Use this for initialization
	void Start() {}
	// Update is called once per frame
	void Update() {}
	
	void init(MainDataGame d) {
		data = d;
		for (int i = 0; i < GameConst.FOOD_TRABLE; i++) {
			// Orders step by 5, so slot 2 gets ORDER_FOOD_TRABLE + 10.
			gFoodTrable[i].SendMessage("setOrder", GameConst.ORDER_FOOD_TRABLE + i * 5);
		}
	}
	
	void turn() {
		setFood();
	}
	
	/// <summary>
	/// In GAME_TRABLE every trouble slot animates, the one at trableClean cleaning and the rest
	/// staying. In other scenes only the trableClean slot plays a stay-clean clip.
	/// </summary>
	void turnTrable() {
		// Images are refreshed first, including for slots that hold FOOD_NONE.
		setFood();
		if (data.scene == GameConst.GAME_TRABLE) {
			for (int i = 0; i < GameConst.FOOD_TRABLE; i++) {
				if (data.trable[i] != GameConst.FOOD_NONE) {
					if (i == data.trableClean) {
						gFoodTrable[i].SendMessage("turnTrableClean", i);
					} else {
						gFoodTrable[i].SendMessage("turnTrableStay", i);
					}
				}
			}
		} else {
			for (int i = 0; i < GameConst.FOOD_TRABLE; i++) {
				if (data.trable[i] != GameConst.FOOD_NONE && i == data.trableClean) {
					gFoodTrable[i].SendMessage("turnTrableStayClean", i);
				}
			}
		}
	}
	
	void stop() {
		for (int i = 0; i < GameConst.FOOD_TRABLE; i++) {
			if (data.trable[i] != GameConst.FOOD_NONE) {
				gFoodTrable[i].SendMessage("stop");
			}
		}
	}
	
	void restart() {
		for (int i = 0; i < GameConst.FOOD_TRABLE; i++) {
			if (data.trable[i] != GameConst.FOOD_NONE) {
				gFoodTrable[i].SendMessage("restart");
			}
		}
	}
	
	void over() {
		setFood();
		for (int i = 0; i < GameConst.FOOD_TRABLE; i++) {
			if (data.trable[i] != GameConst.FOOD_NONE) {
				gFoodTrable[i].SendMessage("turnTrableStay", i);
			}
		}
	}
	
	void setFood() {
		for (int i = 0; i < GameConst.FOOD_TRABLE; i++) {
			gFoodTrable[i].SendMessage("setImage", data.trable[i]);
		}
	}
}
