/*
 * Message text of the opening. startAnimeMessage shows image p and replays opening_message from
 * the start, and the end event asks OpeningManager for the next sub-step.
 */
using UnityEngine;

public class OpeningMessage : ImageOpeningMonoBehaviour {
	private string ANIME_NAME;
	public OpeningMessage () {
	}
	private void Awake() {
		base.Awake();
		ANIME_NAME = "opening_message";
	}
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
	private void startAnimeMessage(int p){
		this.setImage (p);
		// Play alone does not rewind a clip that is already running, so it is stopped first to
		// restart it.
		this.GetComponent<Animation> ().Stop ();
		this.GetComponent<Animation> ().Play (this.ANIME_NAME);
	}
	private void eventEndAnimeMessage(){
		this.manager.managerMessage ();
	}
	private void stopAnimation(){
		// Only this clip is stopped, and only if it is running.
		if (this.GetComponent<Animation> ().IsPlaying (ANIME_NAME) == true) {
			this.GetComponent<Animation> ().Stop (ANIME_NAME);
		}
	}
}
