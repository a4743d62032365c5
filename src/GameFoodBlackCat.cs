using UnityEngine;

/// <summary>
/// The witch's cauldron that the black cat carries into the middle row, sliding to the slot given
/// by catmiddle.after; it shows only on the turn that catmiddle holds it.
/// </summary>
public class GameFoodBlackCat : MonoBehaviour {

	private StatusFood catmiddle;

	Vector3[] POSITION_FOOD_MIDDLE;
	public GameObject preFoodBlackCat;
	GameObject gFoodBlackCat;

	string ANIME_NAME;
	bool bAnime;
	float sTime;

	bool bUpdate;

	void Awake() {

		// Same spacing as the row table in GameFoodMiddle; catmiddle.after indexes it.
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

		// The cat comes in past the end of the row.
		gFoodBlackCat = (GameObject)Instantiate(preFoodBlackCat);
		gFoodBlackCat.transform.parent = transform;
		gFoodBlackCat.transform.localPosition = new Vector3(5.2f,0.0f,0.0f);

		ANIME_NAME = "game_food_blackcat";
		bAnime = false;
		sTime = 0.0f;
		bUpdate = false;
	}

	void Start () {
	}

	void Update () {
	}

	/// <summary>
	/// Runs after the animation has written the position, then clamps x so the cauldron never
	/// goes left of its slot; once the animation passes the slot it stays put there.
	/// </summary>
	void LateUpdate() {

		if(bUpdate && catmiddle.food != GameConst.FOOD_NONE) {
			if(gFoodBlackCat.transform.localPosition.x <= POSITION_FOOD_MIDDLE[catmiddle.after].x) {
				gFoodBlackCat.transform.localPosition = POSITION_FOOD_MIDDLE[catmiddle.after];
			}
		}
	}

	//data
	void init(MainDataGame d) {

		catmiddle = d.catmiddle;
		gFoodBlackCat.GetComponent<Renderer>().sortingOrder = GameConst.ORDER_FOOD_BLACKCAT;
	}

	//game start animation
	void gameStart() {

		bUpdate = true;
	}

	void turn() {

		// Drawn every turn, so the cauldron is gone once the middle row has taken it.
		gFoodBlackCat.SendMessage("setImage",catmiddle.food);

		if(catmiddle.food != GameConst.FOOD_NONE) {
			CommonFunction.turnAnime(gFoodBlackCat.GetComponent<Animation>(),ANIME_NAME);
		}
	}

	void stop() {

		if(gFoodBlackCat.GetComponent<Animation>().IsPlaying(ANIME_NAME)) {
			bAnime = true;
			sTime = gFoodBlackCat.GetComponent<Animation>()[ANIME_NAME].time;
			gFoodBlackCat.GetComponent<Animation>().Stop(ANIME_NAME);
		}
	}

	void restart() {

		if(bAnime) {
			bAnime = false;
			gFoodBlackCat.GetComponent<Animation>()[ANIME_NAME].time = sTime;
			gFoodBlackCat.GetComponent<Animation>().Play(ANIME_NAME);
		}
	}

	void end() {
		bUpdate = false;
	}
}
