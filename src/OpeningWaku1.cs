/*
 * First frame animation. Its end event is the one that tells OpeningManager the frames are done,
 * through endWaku.
 */
using UnityEngine;

public class OpeningWaku1 : ManagerOpeningMonoBehaviour {
	private string ANIME_NAME;
	public OpeningWaku1 () {
	}
	private void Awake() {
		ANIME_NAME = "opening_waku1";
	}
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
	private void startAnimeWaku1(){
		this.GetComponent<Animation> ().Play (this.ANIME_NAME);
	}
	/// <summary>
	/// waku_1 is the only frame given the manager, so this clip's length decides when the story
	/// begins.
	/// </summary>
	private void eventEndAnimeWaku1(){
		this.manager.endWaku ();
	}
	private void stopAnimation(){
		if (this.GetComponent<Animation> ().IsPlaying (ANIME_NAME) == true) {
			this.GetComponent<Animation> ().Stop (ANIME_NAME);
		}
	}
}
