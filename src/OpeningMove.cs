/*
 * Slide-in layer for picture changes. startAnimeChangePicture resets x to 1.5, shows image p and
 * plays opening_move. Its end event lets OpeningManager continue through managerMessage, which
 * then hides this layer.
 */
using UnityEngine;

public class OpeningMove : ImageOpeningMonoBehaviour {
	private string ANIME_NAME;
	public OpeningMove () {
	}
	private void Awake() {
		base.Awake();
		ANIME_NAME = "opening_move";
	}
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
	private void startAnimeChangePicture(int p){
		// x is reset each time, so every change starts from the same place. y and z are kept.
		this.transform.position = new Vector3 (1.5f, this.transform.position.y, this.transform.position.z);
		// The layer is shown again because managerMessage hid it after the previous change.
		this.GetComponent<Renderer> ().enabled = true;
		this.setImage (p);
		this.GetComponent<Animation> ().Play (this.ANIME_NAME);
	}
	private void eventEndAnimeChangePicture(){
		this.manager.managerMessage();
	}
	private void stopAnimation(){
		if (this.GetComponent<Animation> ().IsPlaying (ANIME_NAME) == true) {
			this.GetComponent<Animation> ().Stop (ANIME_NAME);
		}
	}
}
