using UnityEngine;

/// <summary>
/// Fade overlay played on manager in and out messages.
/// </summary>
public class GameBlack : ManagerGameMonoBehaviour {

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}

	private void startManagerIn() {
		GetComponent<Animation>().Play("game_black_in");
	}

	private void startManagerOut() {
		GetComponent<Animation>().Play("game_black_out");
	}
}
