using UnityEngine;


/// <summary>
/// ゲーム スコア 加算
/// </summary>
public class GameScorePlus : MonoBehaviour {
	
	// Game Object
	private GameObject gScoreBalloon = null;
	private GameObject gScorePlus = null;

	// Use this for initialization
	void Awake () {
		gScoreBalloon = transform.Find("ScorePlusBalloon").gameObject;
		gScorePlus = transform.Find("ScorePlusPoint").gameObject;
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

// ----- preGame

	private void init() {
		// The balloon starts hidden and is shown only when a positive score is added.
		gScoreBalloon.GetComponent<Renderer>().enabled = false;
		gScorePlus.SendMessage("init");
	}

	private void turn() {
		gScoreBalloon.GetComponent<Renderer>().enabled = false;
		gScorePlus.SendMessage("turn");
	}

	private void turnHalf(int s) {
		// A zero or negative addition leaves the balloon and number hidden.
		if(s > 0) {
			gScoreBalloon.GetComponent<Renderer>().enabled = true;
			gScorePlus.SendMessage("turnHalf",s);
		}
	}
}
