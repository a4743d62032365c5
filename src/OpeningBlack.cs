/*
 * Black overlay for the opening fades. The start methods play opening_fade_in and
 * opening_fade_out, and the end events report back to OpeningManager.
 */
using UnityEngine;

public class OpeningBlack : ManagerOpeningMonoBehaviour {
	public OpeningBlack () {
	}
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
	private void startAnimeFadeIn(){
		this.GetComponent<Animation> ().Play ("opening_fade_in");
	}
	/// <summary>
	/// Hidden once the fade-in ends, and the manager then starts the frames.
	/// </summary>
	private void eventEndAnimeFadeIn(){
		this.GetComponent<Renderer> ().enabled = false;
		this.manager.endFadeIn ();
	}
	private void startAnimeFadeOut(){
		// Shown again, since the end of the fade-in hid it.
		this.GetComponent<Renderer> ().enabled = true;
		this.GetComponent<Animation> ().Play ("opening_fade_out");
	}
	private void eventEndAnimeFadeOut(){
		this.manager.endFadeOut ();
	}
}
