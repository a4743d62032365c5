using UnityEngine;

/// <summary>
/// Black line wipe for the start and end.
/// </summary>
public class GameBlackLine : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}

	private void startBlackLineStart() {
		GetComponent<Animation>().Play("game_blackline_start");
	}

	private void startBlackLineEnd() {
		GetComponent<Animation>().Play("game_blackline_end");
	}
}
