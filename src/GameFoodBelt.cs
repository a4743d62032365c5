using UnityEngine;

/// <summary>
/// The belt: seven columns by five rows of foods, laid out as GameWaku lays out its frames, showing
/// data.belt as GameMain left it; the belt animation carries them one column on each turn.
/// </summary>
public class GameFoodBelt : MonoBehaviour {

	private MainDataGame data;

	Vector3[,] POSITION_FOOD_BELT;
	Vector3 POSITION_INIT;
	public GameObject preFoodData;
	GameObject[,] gFoodBelt;

	string ANIME_NAME;
	bool bAnime;
	float sTime;

	void Awake() {

		// The same grid as GameWaku's frames, indexed [column, row]: each column steps 0.64 right
		// and each row 0.34 down and 0.18 left, e.g. [1,2] is (0.28, -0.68).
		POSITION_FOOD_BELT = new Vector3[GameConst.FOOD_BELT_X,GameConst.FOOD_BELT_Y];
		gFoodBelt = new GameObject[GameConst.FOOD_BELT_X,GameConst.FOOD_BELT_Y];
		for(int i=0;i<GameConst.FOOD_BELT_X;++i) {
			for(int j=0;j<GameConst.FOOD_BELT_Y;++j) {
				POSITION_FOOD_BELT[i,j] = new Vector3(0.64f*i-0.18f*j,-0.34f*j,0.0f);
				gFoodBelt[i,j] = (GameObject)Instantiate(preFoodData);
				gFoodBelt[i,j].transform.parent = transform;
				gFoodBelt[i,j].transform.localPosition = POSITION_FOOD_BELT[i,j];
			}
		}
		// Where the belt stands between its moves.
		POSITION_INIT = transform.localPosition;

		ANIME_NAME = "game_food_belt";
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

		for(int i=0;i<GameConst.FOOD_BELT_X;++i) {
			for(int j=0;j<GameConst.FOOD_BELT_Y;++j) {
				// Lower rows draw over the rows behind them.
				gFoodBelt[i,j].GetComponent<Renderer>().sortingOrder = GameConst.ORDER_FOOD_BELT+j;
			}
		}
		setFood();
	}

	//rotation
	void turn() {

		// GameMain has already moved data.belt on, so the foods are drawn in their new columns
		// before the belt animation carries them there.
		setFood();
		CommonFunction.turnAnime(GetComponent<Animation>(),ANIME_NAME);
	}

	/// <summary>
	/// While the witch's cauldron holds the belt, it stands at its place and only redraws.
	/// </summary>
	void turnTrable() {
		transform.localPosition = POSITION_INIT;
		setFood();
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

	void over() {

		transform.localPosition = POSITION_INIT;
		setFood();
	}

	/// <summary>
	/// Also sent, through GameFood.changeFood, when the player swaps foods on the belt.
	/// </summary>
	void setFood () {

		for(int i=0;i<GameConst.FOOD_BELT_X;++i) {
			for(int j=0;j<GameConst.FOOD_BELT_Y;++j) {
				gFoodBelt[i,j].SendMessage("setImage",data.belt[i,j]);
			}
		}
	}
}
