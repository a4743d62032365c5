/*
 * Plays, pauses and resumes the inner black cat clip on messages from GameBlackCat. stop saves the
 * playback time before stopping, and restart resumes from that time only if the clip was playing
 * when stop arrived.
 */
using UnityEngine;

public class GameBlackCatData : ImageMonoBehaviour {

	private string ANIME_NAME;
	private bool bAnime;
	private float sTime;

	public GameBlackCatData() {
	}

	void Awake() {
		base.Awake();
		ANIME_NAME	= "game_blackcat";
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
	}

	private void stop() {
		if(GetComponent<Animation>().IsPlaying(ANIME_NAME)) {
			bAnime		= true;
			// Saved first because stopping rewinds the clip.
			sTime		= GetComponent<Animation>()[ANIME_NAME].time;
			GetComponent<Animation>().Stop(ANIME_NAME);
		}
	}

	private void restart() {
		if (bAnime) {
			bAnime = false;
			GetComponent<Animation>()[ANIME_NAME].time		= sTime;
			GetComponent<Animation>().Play(ANIME_NAME);
		}
	}
}
