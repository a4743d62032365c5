/*
 * Sends each game-phase message on to the three character children found in Awake, in the fixed
 * order Pati, Sie, Ru. init must run before turn, turnTrable or end, because those read time,
 * trableClean and endresult from the shared MainDataGame. start and end each pick one of the three
 * at random to show a balloon.
 */
using UnityEngine;

public class GameCharacter : MonoBehaviour {

	private MainDataGame data;

	private GameObject gPati;
	private GameObject gSie;
	private GameObject gRu;

	void Awake() {
		gPati	= transform.Find("CharacterPati").gameObject;
		gSie	= transform.Find("CharacterSie").gameObject;
		gRu		= transform.Find("CharacterRu").gameObject;
	}

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}

	private void init(MainDataGame d) {
		data = d;
		gPati.SendMessage("init");
		gSie.SendMessage("init");
		gRu.SendMessage("init");
	}

	private void mainIn() {
		gPati.SendMessage("mainIn");
		gSie.SendMessage("mainIn");
		gRu.SendMessage("mainIn");
	}

	/// <summary>
	/// The start messages go out before the balloon pick, because each character's start clears its
	/// balloon flag and setStartBalloon then sets it for the chosen one.
	/// </summary>
	private void start() {
		gPati.SendMessage("start");
		gSie.SendMessage("start");
		gRu.SendMessage("start");

		// Random.Range with int arguments leaves out the upper bound, so the result is 0 to 2 and
		// exactly one character gets the start balloon; this relies on GameConst.CHARACTER_PATI,
		// CHARACTER_SIE and CHARACTER_RU being 0, 1 and 2.
		switch (Random.Range(0, 3)) {
		case GameConst.CHARACTER_PATI:
			gPati.SendMessage("setStartBalloon");
			break;
		case GameConst.CHARACTER_SIE:
			gSie.SendMessage("setStartBalloon");
			break;
		case GameConst.CHARACTER_RU:
			gRu.SendMessage("setStartBalloon");
			break;
		}
	}

	private void turn() {
		gPati.SendMessage("turn", data.time);
		gSie.SendMessage("turn", data.time);
		gRu.SendMessage("turn", data.time);
	}

	private void turnTrable() {
		gPati.SendMessage("turnTrable");
		gSie.SendMessage("turnTrable");
		// Only Ru receives trableClean; Pati and Sie get turnTrable with no argument.
		gRu.SendMessage("turnTrable", data.trableClean);
	}

	private void stop() {
		gPati.SendMessage("stop");
		gSie.SendMessage("stop");
		gRu.SendMessage("stop");
	}

	private void restart() {
		gPati.SendMessage("restart");
		gSie.SendMessage("restart");
		gRu.SendMessage("restart");
	}

	private void over() {
		gPati.SendMessage("over");
		gSie.SendMessage("over");
		gRu.SendMessage("over");
	}

	private void end() {
		gPati.SendMessage("end", data.endresult);
		gSie.SendMessage("end", data.endresult);
		gRu.SendMessage("end", data.endresult);

		// This draw of 0 to 2 is separate from the one in start, so the end balloon can go to a
		// different character from the one who spoke at start.
		switch (Random.Range(0, 3)) {
		case GameConst.CHARACTER_PATI:
			gPati.SendMessage("setEndBalloon", data.endresult);
			break;
		case GameConst.CHARACTER_SIE:
			gSie.SendMessage("setEndBalloon", data.endresult);
			break;
		case GameConst.CHARACTER_RU:
			gRu.SendMessage("setEndBalloon", data.endresult);
			break;
		}
	}
}
