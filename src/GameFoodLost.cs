using UnityEngine;

/// <summary>
/// Row of five foods dropped off the full stock this turn, one under each of stock slots 0 to 4; a
/// value of 0 in data.lost means nothing fell there.
/// </summary>
public class GameFoodLost : MonoBehaviour {
	
	private Vector3[] 			POSITION_FOOD_LOST;
	
	public GameObject			preFoodData;
	
	private GameObject[]		gFoodLost;
	private int[]				lost;
	
	private string				ANIME_NAME;
	
	private bool				bAnime;
	private float				sTime;
	
	
	private void Awake() {
		
		// Spaced 0.52 apart along x like the stock slots they fall from.
		POSITION_FOOD_LOST = new Vector3[] {	new Vector3(0f,0f,0f), 
												new Vector3(0.52f,0f,0f), 
												new Vector3(1.04f,0f,0f), 
												new Vector3(1.56f,0f,0f),
												new Vector3(2.08f,0f,0f)
		};
		
		gFoodLost = new GameObject[GameConst.FOOD_LOST];
		
		for(int i=0; i<GameConst.FOOD_LOST; i++) {
			
			gFoodLost[i] = (GameObject)Instantiate(preFoodData);
			gFoodLost[i].transform.parent = transform;
			gFoodLost[i].transform.localPosition = POSITION_FOOD_LOST[i];
			
		}
		
		ANIME_NAME = "game_food_lost";
		
		bAnime = false;
		sTime = 0f;
		
	}
	
	private void Start() {
	}
	
	private void Update() {
	}
	
	private void init(MainDataGame d) {
		
		lost = d.lost;
		
		for(int i=0; i<GameConst.FOOD_LOST; i++) {
			
			gFoodLost[i].GetComponent<Renderer>().sortingOrder = GameConst.ORDER_FOOD_LOST + i;
			
		}
		
	}
	
	private void turn() {
		
		// GameMain clears lost at the start of each turn, so only this turn's drops show.
		for(int i=0; i<GameConst.FOOD_LOST; i++) {
			
			gFoodLost[i].SendMessage("setImage", lost[i]);
			
		}
		
		CommonFunction.turnAnime(GetComponent<Animation>(), ANIME_NAME);
		
	}
	
	private void stop() {
		
		if(GetComponent<Animation>().IsPlaying(ANIME_NAME)) {
			
			bAnime = true;
			sTime = GetComponent<Animation>()[ANIME_NAME].time;
			
			GetComponent<Animation>().Stop(ANIME_NAME);
			
		}
		
	}
	
	private void restart() {
		
		if(bAnime) {
			
			bAnime = false;
			
			GetComponent<Animation>()[ANIME_NAME].time = sTime;
			GetComponent<Animation>().Play(ANIME_NAME);
			
		}
		
	}
	
}
