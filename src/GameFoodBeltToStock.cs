using UnityEngine;

/// <summary>
/// The belt's last column on its way into stock: one food per belt row, each sliding along the
/// stock row to the slot given by beltstock.after.
/// </summary>
public class GameFoodBeltToStock : MonoBehaviour
{
	private MainDataGame data;
	
	private Vector3[] POSITION_FOOD_STOCK;
	private Vector3[] POSITION_FOOD_BELT_STOCK;
	public GameObject preFoodBeltStock;
	
	private GameObject[] gFoodBeltStock;
	
	string[] ANIME_NAME;
	
	private bool[] bAnime;
	private float[] sTime;
	
	private bool bUpdate;
	
	void Awake()
	{
		// Must match the slot spacing in GameFoodStock, so after indexes the same positions.
		POSITION_FOOD_STOCK = new Vector3[GameConst.FOOD_STOCK]
		{new Vector3(0, 0, 0), new Vector3(0.52f, 0, 0), new Vector3(1.04f, 0, 0), 
			new Vector3(1.56f, 0, 0), new Vector3(2.08f, 0, 0), new Vector3(2.6f, 0, 0), 
			new Vector3(3.12f, 0, 0), new Vector3(3.64f, 0, 0), new Vector3(4.16f, 0, 0), 
			new Vector3(4.68f, 0, 0)
		};
		// Each row comes in past the end of the stock row; row 4 joins the stock first, so it
		// waits nearest.
		POSITION_FOOD_BELT_STOCK = new Vector3[GameConst.FOOD_BELT_Y]
		{new Vector3(7.28f, 0, 0), new Vector3(6.76f, 0, 0), new Vector3(6.24f, 0, 0), 
			new Vector3(5.72f, 0, 0), new Vector3(5.2f, 0, 0)
		};
		
		gFoodBeltStock = new GameObject[GameConst.FOOD_BELT_Y];
		for (int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
			gFoodBeltStock[i] = Instantiate(preFoodBeltStock) as GameObject;
			gFoodBeltStock[i].transform.parent = transform;
			gFoodBeltStock[i].transform.localPosition = POSITION_FOOD_BELT_STOCK[i];
		}
		
		// Slot i holds belt row i (beltstock.current), so it always plays clip i.
		ANIME_NAME = new string[GameConst.FOOD_BELT_Y]
		{"game_food_belt_stock1", "game_food_belt_stock2", "game_food_belt_stock3", 
			"game_food_belt_stock4", "game_food_belt_stock5"
		};
		bAnime = new bool[ANIME_NAME.Length];
		sTime = new float[ANIME_NAME.Length];
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			bAnime[i] = false;
			sTime[i] = 0;
		}
		
		bUpdate = false;
	}
	
	// Use this for initialization
	void Start() {}
	// Update is called once per frame
	void Update() {}
	
	/// <summary>
	/// After gameStart, keeps each food from sliding past its stock slot: x is clamped up to
	/// POSITION_FOOD_STOCK[after] but never down.
	/// </summary>
	void LateUpdate() {
		if (bUpdate) {
			for (int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
				if (data.beltstock[i].food != GameConst.FOOD_NONE
				    && gFoodBeltStock[i].transform.localPosition.x < POSITION_FOOD_STOCK[data.beltstock[i].after].x) {
					gFoodBeltStock[i].transform.localPosition = POSITION_FOOD_STOCK[data.beltstock[i].after];
				}
			}
		}
	}
	
	/// <summary>
	/// Sort orders 1200 to 1204, one per belt row.
	/// </summary>
	void init(MainDataGame d) {
		data = d;
		for (int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
			gFoodBeltStock[i].GetComponent<Renderer>().sortingOrder = GameConst.ORDER_FOOD_BELT_STOCK + i;
		}
	}
	
	void gameStart() {
		bUpdate = true;
	}
	
	/// <summary>
	/// Every image is refreshed, so a row that went to the pot or held nothing shows no food, and
	/// only rows holding food move.
	/// </summary>
	void turn() {
		setFood();
		for (int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
			if (data.beltstock[i].food != GameConst.FOOD_NONE) {
				CommonFunction.turnAnime(gFoodBeltStock[i].GetComponent<Animation>(), ANIME_NAME[i]);
			}
		}
	}
	
	void stop() {
		for (int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
			if (gFoodBeltStock[i].GetComponent<Animation>().IsPlaying(ANIME_NAME[i])) {
				bAnime[i] = true;
				sTime[i] = gFoodBeltStock[i].GetComponent<Animation>()[ANIME_NAME[i]].time;
				gFoodBeltStock[i].GetComponent<Animation>().Stop(ANIME_NAME[i]);
			}
		}
	}
	
	void restart() {
		for (int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
			if (bAnime[i]) {
				bAnime[i] = false;
				gFoodBeltStock[i].GetComponent<Animation>()[ANIME_NAME[i]].time = sTime[i];
				gFoodBeltStock[i].GetComponent<Animation>().Play(ANIME_NAME[i]);
			}
		}
	}
	
	void end() {
		bUpdate = false;
	}
	
	void setFood() {
		for (int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
			gFoodBeltStock[i].SendMessage("setImage", data.beltstock[i].food);
		}
	}
}
