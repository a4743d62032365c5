/*
 * Plays a single move clip on each turn. stop saves the clip's time only if it is playing, and
 * restart replays it once from that time, then clears the flag so a second restart does nothing.
 */
using UnityEngine;

public class GameKobitoNextTumble : MonoBehaviour {
	
	private string			ANIME_NAME;
	
	private bool			bAnime;
	private float			sTime;
	
	
	private void Awake() {
		
		ANIME_NAME = "game_kobito_move_tumble";
		
		bAnime = false;
		sTime = 0f;	
		
	}
	
	private void Start() {
	}
	
	private void Update() {
	}
	
	private void turn() {
		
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
