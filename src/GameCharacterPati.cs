/*
 * Animates the Pati character through the phases sent by GameCharacter: entry, start, looping
 * turns, trouble turns, pause and resume, and the final result pose. Awake creates sweat, balloon
 * and smoke children from prefabs and parents them here. Start shifts the three pose offsets by
 * the starting local position. setImageData ties each image index to one of those positions, so a
 * change of image also moves the character. Pause and resume keep one flag and one saved time for
 * each clip in ANIME_NAME.
 */
using UnityEngine;

public class GameCharacterPati : ImageMonoBehaviour {

	private const int PATI_NORMAL		= 0;
	private const int PATI_START		= 1;
	private const int PATI_CLEAR		= 2;
	private const int PATI_FAIL			= 3;
	/// <summary>
	/// Images 4 to 7 are the loop frames and 8 to 10 the trouble frames; setImageData uses these
	/// ranges to pick a position.
	/// </summary>
	private const int PATI_LOOP_START	= 4;
	private const int PATI_LOOP_END		= 7;
	private const int PATI_TRABLE_START	= 8;
	private const int PATI_TRABLE_END	= 10;

	/// <summary>
	/// Offsets for the normal, loop and trouble poses, indexed by the POSITION_ constants; after
	/// Start they hold absolute local positions.
	/// </summary>
	private Vector3[] POSITION_PATI;
	private const int POSITION_NORMAL	= 0;
	private const int POSITION_LOOP		= 1;
	private const int POSITION_TRABLE	= 2;

	public GameObject preSweat;
	public GameObject preBalloon;
	public GameObject preSmoke;
	private GameObject gSweat;
	private GameObject gBalloon;
	private GameObject gSmoke;

	private const int ANIME_TURN	= 0;
	private const int ANIME_TRABLE	= 1;

	private string ANIME_NAME_IN;
	private string ANIME_NAME_START;
	private string ANIME_NAME_SMOKE;
	private string[] ANIME_NAME;
	/// <summary>
	/// Parallel to ANIME_NAME: whether each clip was playing when stop came, and at what time.
	/// </summary>
	private bool[] bAnime;
	private float[] sTime;
	private bool bBalloon;

	public GameCharacterPati() {
	}

	void Awake() {
		base.Awake();
		POSITION_PATI	= new Vector3[3] {new Vector3(0				, 0   ,0),
										  new Vector3(0.17f			, 0   ,0),
										  new Vector3(-0.17f		, 0.21f,0)};

		// The prefab fields must be assigned before Awake runs, because the clones are made here.
		gSweat = Instantiate(preSweat) as GameObject;
		gSweat.transform.parent = transform;
		gSweat.transform.localPosition = new Vector3(-0.32f, 0.21f, 0);

		gBalloon = Instantiate(preBalloon) as GameObject;
		gBalloon.transform.parent = transform;
		gBalloon.transform.localPosition = new Vector3(-2.56f, 0.55f, 0);

		gSmoke = Instantiate(preSmoke) as GameObject;
		gSmoke.transform.parent = transform;
		gSmoke.transform.localPosition = new Vector3(-0.2f, 0, 0);
		gSmoke.GetComponent<Renderer>().sortingOrder	= GameConst.ORDER_SMOKE_PATI;

		ANIME_NAME_IN		= "game_character_pati_in";
		ANIME_NAME_START	= "game_character_pati_start";
		ANIME_NAME			= new string[] {"game_character_pati_turn",
											"game_character_pati_trable"};
		ANIME_NAME_SMOKE	= "game_character_smoke";
		// Sized from ANIME_NAME, so adding a clip name also adds its pause state.
		bAnime				= new bool[ANIME_NAME.Length];
		sTime				= new float[ANIME_NAME.Length];
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			bAnime[i]		= false;
			sTime[i]		= 0;
		}
	}

	// Use this for initialization
	void Start () {
		// The offsets are made absolute from the local position at Start: with a start x of 1.0,
		// the loop pose x becomes 0.17 + 1.0 = 1.17. setImageData assigns these values rather than
		// adding them, so repeated pose changes do not drift.
		for (int i = 0; i < POSITION_PATI.Length; i++) {
			POSITION_PATI[i].x = POSITION_PATI[i].x + transform.localPosition.x;
			POSITION_PATI[i].y = POSITION_PATI[i].y + transform.localPosition.y;
			POSITION_PATI[i].z = POSITION_PATI[i].z + transform.localPosition.z;
		}
	}

	// Update is called once per frame
	void Update () {
	}

	private void init() {
		gSmoke.GetComponent<Renderer>().enabled	= false;

		gSweat.SendMessage("init");

		int character = GameConst.CHARACTER_PATI;
		gBalloon.SendMessage("init", character);

		setImageData(PATI_NORMAL);
	}

	private void mainIn() {
		GetComponent<Animation>().Play(ANIME_NAME_IN);
		gSmoke.GetComponent<Animation>().Play(ANIME_NAME_SMOKE);
	}

	private void start() {
		GetComponent<Animation>().Play(ANIME_NAME_START);
		// Cleared at every start, so only a character that GameCharacter then picks through
		// setStartBalloon shows a message.
		bBalloon = false;
	}

	private void setStartBalloon() {
		bBalloon = true;
	}

	private void setBallooon() {
		// The start pose is shown whether or not this character was picked; only the picked one
		// also shows MESSAGE_START.
		setImageData(PATI_START);
		if (bBalloon) {
			int message = GameCharacterBalloon.MESSAGE_START;
			gBalloon.SendMessage("setMessage", message);
		}
	}

	private void endStartBalloon() {
		if (bBalloon) {
			gBalloon.SendMessage("setEnabled", false);
		}
	}

	private void turn(int time) {
		setImageData(PATI_LOOP_START);
		CommonFunction.turnAnime(GetComponent<Animation>(), ANIME_NAME[ANIME_TURN]);
		// time goes only to the sweat child; Pati does not use it itself.
		gSweat.SendMessage("turnSweat", time);

	}

	private void turnTrable() {
		setImageData(PATI_TRABLE_START);
		CommonFunction.turnAnime(GetComponent<Animation>(), ANIME_NAME[ANIME_TRABLE]);
		gSweat.SendMessage("turnTrableSweat");
	}

	private void stop() {
		// Each clip is checked on its own, so whichever of the turn or trouble clips was running
		// is the one that restart resumes.
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			if(GetComponent<Animation>().IsPlaying(ANIME_NAME[i])) {
				bAnime[i]	= true;
				sTime[i]	= GetComponent<Animation>()[ANIME_NAME[i]].time;
				GetComponent<Animation>().Stop(ANIME_NAME[i]);
			}
		}
		gSweat.SendMessage("stop");
	}

	private void restart() {
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			if (bAnime[i]) {
				bAnime[i]	= false;
				GetComponent<Animation>()[ANIME_NAME[i]].time		= sTime[i];
				GetComponent<Animation>().Play(ANIME_NAME[i]);
			}
		}
		gSweat.SendMessage("restart");
	}

	private void over() {
		gSweat.GetComponent<Renderer>().enabled = false;
		setImageData(PATI_NORMAL);
	}

	private void end(int e) {
		switch (e) {
		// SUCCESS and HISCORE share the clear pose, but their balloons differ in setEndBalloon.
		case CommonConst.GAMEEND_SUCCESS:
			setImageData(PATI_CLEAR);
			break;
		case CommonConst.GAMEEND_HISCORE:
			setImageData(PATI_CLEAR);
			break;
		case CommonConst.GAMEEND_FAILURE:
			setImageData(PATI_FAIL);
			break;
		}
	}

	private void setEndBalloon(int e) {
		switch (e) {
		case CommonConst.GAMEEND_SUCCESS:
			// Each result shows the message of the same name; any other result leaves the balloon as
			// it was.
			gBalloon.SendMessage("setMessage", GameCharacterBalloon.MESSAGE_SUCCESS);
			break;
		case CommonConst.GAMEEND_HISCORE:
			gBalloon.SendMessage("setMessage", GameCharacterBalloon.MESSAGE_HISCORE);
			break;
		case CommonConst.GAMEEND_FAILURE:
			gBalloon.SendMessage("setMessage", GameCharacterBalloon.MESSAGE_FAILURE);
			break;
		}
	}

	/// <summary>
	/// The position follows from the image index: 5 falls in 4 to 7 and uses the loop position, 9
	/// falls in 8 to 10 and uses the trouble position, and 0 to 3 use the normal one.
	/// </summary>
	private void setImageData(int i) {
		setImage(i);

		if (i >= PATI_LOOP_START && i <= PATI_LOOP_END) {
			transform.localPosition = POSITION_PATI[POSITION_LOOP];
		}
		else if(i >= PATI_TRABLE_START && i <= PATI_TRABLE_END) {
			transform.localPosition = POSITION_PATI[POSITION_TRABLE];
		}
		else {
			transform.localPosition = POSITION_PATI[POSITION_NORMAL];
		}

	}
}
