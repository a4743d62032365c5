/*
 * Drives one trouble slot's clips from a flat table of 14 names and shows its food through a child
 * raised 0.5 on y. The three turn methods map a slot index into a block of the table. stop and
 * restart scan all 14 names, saving and resuming whatever was playing.
 */
using UnityEngine;

public class GameFoodTrableWitchData : MonoBehaviour
{
	public GameObject preFoodData;
	
	private GameObject gFoodData;
	
	string[] ANIME_NAME;
	
	private bool[] bAnime;
	private float[] sTime;
	
	void Awake()
	{
		gFoodData = Instantiate(preFoodData) as GameObject;
		gFoodData.transform.parent = transform;
		gFoodData.transform.localPosition = new Vector3(0, 0.5f, 0);
		
		// Indices 0 to 4 are clean clips, 5 to 9 are stay clips, and 10 to 13 are stay-clean clips
		// for slots 2 to 5.
		ANIME_NAME = new string[14]
		{"game_food_witch_clean1", "game_food_witch_clean2", "game_food_witch_clean3", 
			"game_food_witch_clean4", "game_food_witch_clean5", "game_food_witch_stay1", 
			"game_food_witch_stay2", "game_food_witch_stay3", "game_food_witch_stay4", 
			"game_food_witch_stay5", "game_food_witch_stay_clean2", "game_food_witch_stay_clean3", 
			"game_food_witch_stay_clean4", "game_food_witch_stay_clean5"
		};
		bAnime = new bool[ANIME_NAME.Length];
		sTime = new float[ANIME_NAME.Length];
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			bAnime[i] = false;
			sTime[i] = 0;
		}
	}
	
	// Use this for initialization
	void Start() {}
	// Update is called once per frame
	void Update() {}
	
	void setOrder(int order) {
		gFoodData.GetComponent<Renderer>().sortingOrder = order;
	}
	
	void turnTrableClean(int i) {
		CommonFunction.turnAnime(GetComponent<Animation>(), ANIME_NAME[i]);
	}
	
	void turnTrableStay(int i) {
		// Slot 3 maps to index 8, game_food_witch_stay4.
		CommonFunction.turnAnime(GetComponent<Animation>(), ANIME_NAME[i + 5]);
	}
	
	void turnTrableStayClean(int i) {
		// Slot 3 maps to 3 - 1 + 10 = 12, game_food_witch_stay_clean4.
		CommonFunction.turnAnime(GetComponent<Animation>(), ANIME_NAME[i - 1 + 10]);
	}
	
	void stop() {
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			// Scanning every name catches whichever of the three kinds is running.
			if (GetComponent<Animation>().IsPlaying(ANIME_NAME[i])) {
				bAnime[i] = true;
				sTime[i] = GetComponent<Animation>()[ANIME_NAME[i]].time;
				GetComponent<Animation>().Stop(ANIME_NAME[i]);
			}
		}
	}
	
	void restart() {
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			if (bAnime[i]) {
				bAnime[i] = false;
				GetComponent<Animation>()[ANIME_NAME[i]].time = sTime[i];
				GetComponent<Animation>().Play(ANIME_NAME[i]);
			}
		}
	}
	
	void setImage(int i) {
		gFoodData.SendMessage("setImage", i);
	}
}
