/*
 * Main opening picture. It plays a no-message pause before the story and a scale clip at its end,
 * and reports each end to OpeningManager. The first end starts the picture and message chain
 * through managerMessage, and the second moves on to the fade-out through endMessage.
 */
using UnityEngine;

public class OpeningMain : ImageOpeningMonoBehaviour {
	private const int ANIME_NOMESSAGE = 0;
	private const int ANIME_SCALE = 1;
	private string[] ANIME_NAME;

	public OpeningMain () {
	}
	private void Awake() {
		// Runs the ImageMonoBehaviour setup before the clip names are filled in.
		base.Awake();
		ANIME_NAME = new string[]{
			"opening_nomessage",
			"opening_picture_scale"
		};
	}
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
	private void startAnimeNoMessage(){
		// All clips are stopped first, so only the no-message clip runs.
		this.GetComponent<Animation> ().Stop ();
		this.GetComponent<Animation> ().Play (ANIME_NAME[OpeningMain.ANIME_NOMESSAGE]);
	}
	private void eventEndAnimeNoMessage(){
		this.manager.managerMessage ();
	}
	private void startAnimePictureScale(){
		this.GetComponent<Animation> ().Play (ANIME_NAME[OpeningMain.ANIME_SCALE]);
	}
	private void eventEndAnimePictureScale(){
		this.manager.endMessage ();
	}
	private void stopAnimation(){
		// Checks both clip names, because either the pause or the scale clip may be running when a
		// skip arrives.
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			if (this.GetComponent<Animation> ().IsPlaying (ANIME_NAME[i]) == true) {
				this.GetComponent<Animation> ().Stop (ANIME_NAME[i]);
			}
		}
	}
}
