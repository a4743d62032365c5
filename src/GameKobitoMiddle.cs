/*
 * Counts how many middle slots hold food on each turn and tells the red sprite which clip to play.
 * It sends a stay when the count is zero, otherwise the count itself. Other phases go straight to
 * the red sprite, and init must run before turn so middlenext is set.
 */
using UnityEngine;

public class GameKobitoMiddle : MonoBehaviour {
	
	private GameObject			gKobitoRed;
	
	private StatusFood[]		middlenext;
	private int					nextcount;
	
	private string				ANIME_NAME;
	
	
	private void Awake() {
		
		gKobitoRed = transform.Find("KobitoRed").gameObject;
		
		ANIME_NAME = "game_kobito_move_middle_start";
		
	}
	
	private void Start() {
	}
	
	private void Update() {
	}
	
	private void init(MainDataGame d) {
		
		middlenext = d.middlenext;
		gKobitoRed.SendMessage("init", d.stage);
		
	}
	
	private void start() {
		
		GetComponent<Animation>().Play(ANIME_NAME);
		gKobitoRed.SendMessage("start");
		
	}
	
	private void turn(int time) {
		
		nextcount = 0;
		
		// Every slot not equal to FOOD_NONE counts; for example, three filled slots send 3, which
		// GameKobitoRed uses as the clip index for turn3.
		for(int i=0; i<middlenext.Length; i++) {
			
			if(middlenext[i].food != GameConst.FOOD_NONE) {
				
				nextcount++;
				
			}
			
		}
		
		if(nextcount == 0) {
			
			gKobitoRed.SendMessage("turnStay");
			
		}else {
			
			gKobitoRed.SendMessage("turnMiddleToNext", nextcount);
			
		}
		
		// Sweat is updated every turn, whichever clip was chosen.
		gKobitoRed.SendMessage("turnSweat", time);
		
	}
	
	private void turnTrable() {
		
		gKobitoRed.SendMessage("turnTrable");
		
	}
	
	private void stop() {
		
		gKobitoRed.SendMessage("stop");
		
	}
	
	private void restart() {
		
		gKobitoRed.SendMessage("restart");
		
	}
	
	private void over() {
		
		gKobitoRed.SendMessage("over");
		
	}
	
	private void end(int e) {
		
		gKobitoRed.SendMessage("end", e);
		
	}
	
}
