/*
 * Third frame with two clips: opening_waku3 plays alongside the other frames, and
 * opening_waku3_scale plays at the end of the messages. OpeningManager keeps this frame when it
 * destroys the others, and stopAnimation halts whichever of the two clips is running.
 */
using UnityEngine;

public class OpeningWaku3 : MonoBehaviour {
	private const int ANIME_WAKU = 0;
	private const int ANIME_SCALE = 1;
	private string[] ANIME_NAME;
	public OpeningWaku3 () {
	}
	private void Awake() {
		this.GetComponent<Renderer> ().enabled = false;
		ANIME_NAME = new string[]{
			"opening_waku3",
			"opening_waku3_scale"
		};
	}
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
	private void startAnimeWaku3(){
		this.GetComponent<Animation> ().Play (this.ANIME_NAME[OpeningWaku3.ANIME_WAKU]);
		// The renderer turns on only as the frame clip starts, since Awake hid it.
		this.GetComponent<Renderer> ().enabled = true;
	}
	private void startAnimeWaku3Scale(){
		// Sent at managerMessage step 16, together with OpeningMain's picture scale.
		this.GetComponent<Animation> ().Play (this.ANIME_NAME[OpeningWaku3.ANIME_SCALE]);
	}
	private void stopAnimation(){
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			if (this.GetComponent<Animation> ().IsPlaying (ANIME_NAME[i]) == true) {
				this.GetComponent<Animation> ().Stop (ANIME_NAME[i]);
			}
		}
	}
}
