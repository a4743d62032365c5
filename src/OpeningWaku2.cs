/*
 * Second frame, hidden at Awake and shown when startAnimeWaku2 plays opening_waku2. It reports
 * nothing to OpeningManager, whose timing follows waku_1.
 */
using UnityEngine;

public class OpeningWaku2 : MonoBehaviour {
	private string ANIME_NAME;
	public OpeningWaku2 () {
	}
	private void Awake() {
		this.GetComponent<Renderer> ().enabled = false;
		ANIME_NAME = "opening_waku2";
	}
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
	private void startAnimeWaku2(){
		this.GetComponent<Animation> ().Play (this.ANIME_NAME);
		// The renderer is enabled only as the clip starts, because Awake hid it.
		this.GetComponent<Renderer> ().enabled = true;
	}
	private void stopAnimation(){
		if (this.GetComponent<Animation> ().IsPlaying (ANIME_NAME) == true) {
			this.GetComponent<Animation> ().Stop (ANIME_NAME);
		}
	}
}
