/*
 * Wraps one queued-food image in a child object spawned from preFoodData and drives the per-slot
 * clips on it. The parent list sends a slot index to turnNext, stopNext and restartNext. stopNext
 * records the playing clip's time so that restartNext can resume from the same point. Slot 2
 * (ANIME_NONE) has no clip, and all three methods return early for it.
 */
using UnityEngine;

public class GameFoodNextData : MonoBehaviour
{
	public GameObject preFoodData;
	
	private GameObject gFoodData;
	
	private const int ANIME_NONE = 2;
	string[] ANIME_NAME;
	
	private bool[] bAnime;
	private float[] sTime;
	
	void Awake()
	{
		gFoodData = Instantiate(preFoodData) as GameObject;
		gFoodData.transform.parent = transform;
		gFoodData.transform.localPosition = Vector3.zero;
		
		// Five entries, one per queue slot; slot 2 has no clip name, which is why ANIME_NONE
		// equals 2.
		ANIME_NAME = new string[5]
		{"game_food_next1", "game_food_next2", string.Empty, "game_food_next4", "game_food_next5"};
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
	
	void turnNext(int i) {
		if (i == ANIME_NONE) {
			return;
		}
		CommonFunction.turnAnime(gFoodData.GetComponent<Animation>(), ANIME_NAME[i]);
	}
	
	void stopNext(int i) {
		if (i == ANIME_NONE) {
			return;
		}
		if (gFoodData.GetComponent<Animation>().IsPlaying(ANIME_NAME[i])) {
			// The flag makes restartNext resume only clips that this call halted, so a second
			// restart does nothing.
			bAnime[i] = true;
			sTime[i] = gFoodData.GetComponent<Animation>()[ANIME_NAME[i]].time;
			gFoodData.GetComponent<Animation>().Stop(ANIME_NAME[i]);
		}
	}
	
	void restartNext(int i) {
		if (i == ANIME_NONE) {
			return;
		}
		if (bAnime[i]) {
			bAnime[i] = false;
			gFoodData.GetComponent<Animation>()[ANIME_NAME[i]].time = sTime[i];
			gFoodData.GetComponent<Animation>().Play(ANIME_NAME[i]);
		}
	}
	
	void setImage(int i) {
		gFoodData.SendMessage("setImage", i);
	}
	
	void setImageClear() {
		int i = 0;
		gFoodData.SendMessage("setImage", i);
	}
	
	void initPosition() {
		gFoodData.transform.localPosition = Vector3.zero;
	}
}
