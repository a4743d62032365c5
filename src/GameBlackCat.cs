/*
 * Drives the black cat's movement clip and passes each turn, stop and restart message on to the
 * BlackCatData child, so the outer and inner animations pause and resume together.
 */
using UnityEngine;

public class GameBlackCat : MonoBehaviour {

	private GameObject gBlackCat;

	private string ANIME_NAME;
	private bool bAnime;
	private float sTime;

	void Awake() {
		gBlackCat	= transform.Find("BlackCatData").gameObject;
		ANIME_NAME	= "game_blackcat_move";
		bAnime		= false;
		sTime		= 0;
	}

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}

	private void turn() {
		GetComponent<Animation>().Play(ANIME_NAME);
		gBlackCat.SendMessage("turn");
	}

	private void stop() {
		if(GetComponent<Animation>().IsPlaying(ANIME_NAME)) {
			bAnime		= true;
			// Unity's Stop rewinds a clip, so the playback time is read before stopping; restart
			// puts it back and resumes from there.
			sTime		= GetComponent<Animation>()[ANIME_NAME].time;
			GetComponent<Animation>().Stop(ANIME_NAME);
		}
		gBlackCat.SendMessage("stop");
	}

	private void restart() {
		// Without a time saved by stop, restart plays nothing here; only turn starts the clip.
		if (bAnime) {
			bAnime = false;
			GetComponent<Animation>()[ANIME_NAME].time		= sTime;
			GetComponent<Animation>().Play(ANIME_NAME);
		}
		gBlackCat.SendMessage("restart");
	}
}
