/*
 * Builds a row of blue sprites from a prefab, one per lost slot, spaced 0.52 apart along x. On
 * each turn it plays its own move clip, shows the sprites whose slot holds food and hides the
 * rest. init stores the lost array itself rather than a copy, so each turn reads whatever the
 * array holds at that time. stop and restart pause and resume the move clip, and they, over and
 * end are passed to every sprite.
 */
using UnityEngine;

public class GameKobitoLost : MonoBehaviour {
	
	private Vector3[] 			POSITION_KOBITO_LOST ;
											
	public GameObject			preKobitoBlue;
	
	private GameObject[]		gKobitoBlue;
	private int[]				lost;
	
	private string				ANIME_NAME;
	
	private bool				bAnime;
	private float				sTime;
	
	
	
	private void Awake() {
		
		POSITION_KOBITO_LOST = new Vector3[] {	new Vector3(0f,0f,0f), 
												new Vector3(0.52f,0f,0f), 
												new Vector3(1.04f,0f,0f), 
												new Vector3(1.56f,0f,0f),
												new Vector3(2.08f,0f,0f)
		};
		
		// The position table has five entries, so FOOD_LOST must be at most five.
		gKobitoBlue = new GameObject[GameConst.FOOD_LOST];
		
		for(int i=0; i<GameConst.FOOD_LOST; i++) {
			
			gKobitoBlue[i] = (GameObject)Instantiate(preKobitoBlue);
			gKobitoBlue[i].transform.parent = transform;
			gKobitoBlue[i].transform.localPosition = POSITION_KOBITO_LOST[i];
			
		}
		
		ANIME_NAME = "game_kobito_move_lost_turn";
		
		bAnime = false;
		sTime = 0f;
		
	}
	
	private void Start() {
	}
	
	private void Update() {
	}
	
	private void init(int[] t) {
		
		lost = t;
		
		for(int i=0; i<GameConst.FOOD_LOST; i++) {
			
			gKobitoBlue[i].SendMessage("init");
			
		}
		
	}
	
	private void turn(int time) {
		
		CommonFunction.turnAnime(GetComponent<Animation>(), ANIME_NAME);
		
		for(int i=0; i<GameConst.FOOD_LOST; i++) {
			
			// Slots equal to FOOD_NONE are hidden through setEnabled, which also clears that
			// sprite's sweat.
			if(lost[i] == GameConst.FOOD_NONE) {
				
				gKobitoBlue[i].SendMessage("setEnabled", false);
				
			}else {
				
				// The renderer is switched on directly here, because setEnabled(false) on an
				// earlier turn may have hidden it.
				gKobitoBlue[i].GetComponent<Renderer>().enabled = true;
				gKobitoBlue[i].SendMessage("turn");
				gKobitoBlue[i].SendMessage("turnSweat", time);
				
			}
			
		}
		
	}
	
	private void stop() {
		
		// The clip time is saved only if it is playing, so a finished clip is not replayed by
		// restart.
		if(GetComponent<Animation>().IsPlaying(ANIME_NAME)) {
			
			bAnime = true;
			sTime = GetComponent<Animation>()[ANIME_NAME].time;
			
			GetComponent<Animation>().Stop(ANIME_NAME);
			
		}
		
		for(int i=0; i<GameConst.FOOD_LOST; i++) {
			
			gKobitoBlue[i].SendMessage("stop");
			
		}
		
	}
	
	private void restart() {
		
		if(bAnime) {
			
			bAnime = false;
			
			GetComponent<Animation>()[ANIME_NAME].time = sTime;
			GetComponent<Animation>().Play(ANIME_NAME);
			
		}
		
		for(int i=0; i<GameConst.FOOD_LOST; i++) {
			
			gKobitoBlue[i].SendMessage("restart");
			
		}
		
	}
	
	private void over() {
		
		for(int i=0; i<GameConst.FOOD_LOST; i++) {
			
			gKobitoBlue[i].SendMessage("over");
			
		}
		
	}
	
	private void end(int e) {
		
		for(int i=0; i<GameConst.FOOD_LOST; i++) {
			
			gKobitoBlue[i].SendMessage("end", e);
			
		}
		
	}
	
}
