/*
 * One child of the middle-to-next row. It owns a preFoodData image child and forwards setImage to
 * it. It plays one of fifteen clips chosen from a StatusFood's current and after values. turn
 * plays the clip and sets draw order from after, stop saves the playback time and halts, and
 * restart resumes from that time. Only one saved state exists, so stop and restart must alternate.
 */
using UnityEngine;

public class GameFoodMiddleToNextData : MonoBehaviour {

	public GameObject preFoodData;
	GameObject gFoodData;

	string[] ANIME_NAME;
	bool bAnime;
	float sTime;

	void Awake() {
		
		gFoodData = (GameObject)Instantiate(preFoodData);
		gFoodData.transform.parent = transform;
		gFoodData.transform.localPosition = Vector3.zero;

		ANIME_NAME = new string[]{
			"game_food_middle_next11",
			"game_food_middle_next12",
			"game_food_middle_next13",
			"game_food_middle_next14",
			"game_food_middle_next15",
			"game_food_middle_next22",
			"game_food_middle_next23",
			"game_food_middle_next24",
			"game_food_middle_next25",
			"game_food_middle_next33",
			"game_food_middle_next34",
			"game_food_middle_next35",
			"game_food_middle_next44",
			"game_food_middle_next45",
			"game_food_middle_next55"};

		bAnime = false;
		sTime = 0.0f;
	}

	void Start () {

	}

	void Update () {
	}

	void setOrder(int order) {
		gFoodData.GetComponent<Renderer>().sortingOrder = order;
	}

	void turn(StatusFood f) {

		CommonFunction.turnAnime(GetComponent<Animation>(),getAnimeName(f));
		// Order follows the destination slot, so the food draws as it will at after.
		setOrder(GameConst.ORDER_FOOD_MIDDLE_NEXT+f.after);
	}

	void stop(StatusFood f) {

		if(GetComponent<Animation>().IsPlaying(getAnimeName(f))) {
			bAnime = true;
			sTime = GetComponent<Animation>()[getAnimeName(f)].time;
			GetComponent<Animation>().Stop(getAnimeName(f));
		}
	}

	void restart(StatusFood f) {
		
		if(bAnime) {
			bAnime = false;
			GetComponent<Animation>()[getAnimeName(f)].time = sTime;
			GetComponent<Animation>().Play(getAnimeName(f));
		}
	}

	void setImage(int i) {
		gFoodData.SendMessage("setImage",i);
	}

	
	string getAnimeName(StatusFood f) {

		// The table is grouped by current, with starts at 0, 5, 9, 12 and 14, and the index is the
		// start plus after minus current. For example, current = 2 and after = 4 give 4 - 2 + 9 =
		// 11, game_food_middle_next35. Any current above 3 uses the last group.
		switch(f.current) {
		case 0:
			return ANIME_NAME[f.after];
		case 1:
			return ANIME_NAME[f.after-1+5];
		case 2:
			return ANIME_NAME[f.after-2+9];
		case 3:
			return ANIME_NAME[f.after-3+12];
		default:
			return ANIME_NAME[f.after-4+14];
		}
	}
}
