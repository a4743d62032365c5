/*
 * Opening part image that is hidden in Start and animated by startAnimeOpeningPart. stopAnimation
 * stops opening_part only if it is playing.
 */
using UnityEngine;

public class OpeningPart : MonoBehaviour {
	private string ANIME_NAME;
	public OpeningPart () {
	}
	private void Awake() {
		ANIME_NAME = "opening_part";
	}
	// Use this for initialization
	void Start () {
		this.GetComponent<Renderer> ().enabled = false;
	}
	// Update is called once per frame
	void Update () {
	}
	private void startAnimeOpeningPart(){
		this.GetComponent<Animation> ().Play (this.ANIME_NAME);
	}
	private void stopAnimation(){
		if (this.GetComponent<Animation> ().IsPlaying (ANIME_NAME) == true) {
			this.GetComponent<Animation> ().Stop (ANIME_NAME);
		}
	}
}
