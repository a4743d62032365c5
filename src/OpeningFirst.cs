/*
 * Opening picture that is hidden at Awake and played by startAnimeOpeningFirst. stopAnimation acts
 * only while opening_first is playing.
 */
using UnityEngine;

public class OpeningFirst : MonoBehaviour {
	private string ANIME_NAME;
	public OpeningFirst () {
	}
	private void Awake() {
		this.GetComponent<Renderer> ().enabled = false;
		ANIME_NAME = "opening_first";
	}
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
	private void startAnimeOpeningFirst(){
		this.GetComponent<Animation> ().Play (this.ANIME_NAME);
	}
	private void stopAnimation(){
		if (this.GetComponent<Animation> ().IsPlaying (ANIME_NAME) == true) {
			// Stop without a name halts every clip on this Animation.
			this.GetComponent<Animation> ().Stop ();
		}
	}
}
