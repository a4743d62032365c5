/*
 * Runs one character's on-screen behaviour. It clones sweat, balloon and smoke effect prefabs as
 * children, swaps the character's pose image together with a matching position, plays its entry,
 * start, turn and trable animations, and passes cues to the effect objects by SendMessage method
 * name. Every pose change goes through setImageData, which pairs an image index with one of three
 * positions completed in Start. stop and restart pause and resume only the ANIME_NAME clips,
 * keeping each clip's playback time in parallel arrays.
 */
using UnityEngine;

public class GameCharacterRu : ImageMonoBehaviour {

	const int RU_NORMAL			=  0;
	const int RU_START			=  1;
	const int RU_CLEAR			=  2;
	const int RU_FAIL			=  3;

	// ループ
	const int RU_LOOP_START		=  4;
	const int RU_LOOP_END		=  5;

	// お食事終了
	const int RU_TRABLE_START	=  6;
	/// <summary>
	/// Image indices 6 through 11 form the trable range, and indices 4 and 5 form the loop range.
	/// setImageData places each range at its own position.
	/// </summary>
	const int RU_TRABLE_END		= 11;

	/// <summary>
	/// Holds offsets from Awake. Start adds the starting localPosition to each, so setImageData
	/// relies on Start having run before it.
	/// </summary>
	private Vector3[] POSITION_RU;

	const int POSITION_NORMAL		= 0;
	const int POSITION_LOOP			= 1;
	const int POSITION_TRABLE		= 2;

	const int ORDER_AFTER_PATI		= 805;
	const int ORDER_AFTER_SIE		= 815;
	const int ORDER_RU				= 830;

	// 演出オブジェクト
	public GameObject preSweat;
	public GameObject preBalloon;
	public GameObject preSmoke;
	private GameObject gSweat;
	private GameObject gBalloon;
	private GameObject gSmoke;

	// アニメーション
	const int ANIME_TURN			= 0;		// でもぐるぐる

	private string ANIME_NAME_IN;
	private string ANIME_NAME_START;
	private string ANIME_NAME_SMOKE;
	private string[] ANIME_NAME;
	/// <summary>
	/// These arrays run parallel to ANIME_NAME. bAnime marks the clips that stop interrupted, and
	/// sTime holds each clip's time so restart can resume it.
	/// </summary>
	private bool[] bAnime;
	private float[] sTime;

	/// <summary>
	/// Set by turnTrable. It picks the trable clip (value plus one) and the layer that setOrder
	/// chooses.
	/// </summary>
	private int cleantrable;
	/// <summary>
	/// start clears this and setStartBalloon sets it. setBalloon shows the start message and
	/// endStartBalloon hides it only while it is set.
	/// </summary>
	private bool bBalloon;

	// Use this for initialization
	void Awake () {

		base.Awake();

		POSITION_RU = new Vector3[]{
			new Vector3( 0.0f, 0.00f, 0.0f),
			new Vector3(-1.35f, 0.0f-0.02f, 0.0f),
			new Vector3(-0.15f, 0.0f+0.15f, 0.0f),
		};

		gSweat = Instantiate(preSweat) as GameObject;
		gSweat.transform.parent = this.transform;
		gSweat.transform.localPosition = new Vector3(1.4f, 0.0f+0.21f, 0.0f);
		
		gBalloon = Instantiate(preBalloon) as GameObject;
		gBalloon.transform.parent = this.transform;
		gBalloon.transform.localPosition = new Vector3(-2.7f+0.14f, 0.0f+0.55f, 0.0f);

		gSmoke = Instantiate(preSmoke) as GameObject;
		gSmoke.transform.parent = this.transform;
		gSmoke.transform.localPosition = new Vector3(0.0f-0.2f, 0.0f, 0.0f);
		// Keeps the smoke drawn above the character's own orders.
		gSmoke.GetComponent<Renderer>().sortingOrder = GameConst.ORDER_SMOKE_RU;

		ANIME_NAME_IN		= "game_character_ru_in";
		ANIME_NAME_START	= "game_character_ru_start";
		ANIME_NAME			= new string[]{
			"game_character_ru_turn",
			"game_character_ru_trable1",
			"game_character_ru_trable2",
			"game_character_ru_trable3",
			"game_character_ru_trable4",
			"game_character_ru_trable5",
		};
		ANIME_NAME_SMOKE	= "game_character_smoke";

		bAnime	= new bool[ANIME_NAME.Length];
		sTime	= new float[ANIME_NAME.Length];
		
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			bAnime[i] = false;
			sTime[i]  = 0.0f;
		}
		
	}
	
	void Start () {

		// If the character starts at (2.0, -1.0, 0), the loop slot becomes (2.0-1.35, -1.0-0.02,
		// 0) = (0.65, -1.02, 0).
		for (int i = 0; i < POSITION_RU.Length; i++) {
			POSITION_RU[i].x += this.transform.localPosition.x;
			POSITION_RU[i].y += this.transform.localPosition.y;
			POSITION_RU[i].z += this.transform.localPosition.z;
		}

	}
	
	// Update is called once per frame
	void Update () {
	}

	// 初期化
	void init () {

		gSmoke.GetComponent<Renderer>().enabled = false;

		gSweat.SendMessage("init");

		gBalloon.SendMessage("init", GameConst.CHARACTER_RU);

		setImageData(RU_NORMAL);

	}

	// 入場
	void mainIn () {
		this.GetComponent<Animation>().Play(ANIME_NAME_IN);
		gSmoke.GetComponent<Animation>().Play(ANIME_NAME_SMOKE);
	}

	// スタート
	void start () {
		this.GetComponent<Animation>().Play(ANIME_NAME_START);
		bBalloon = false;
	}

	// スタート吹き出し
	void setStartBalloon () {
		bBalloon = true;
	}

	// スタート吹き出し
	void setBalloon () {
		// The start pose is applied even when no balloon message follows.
		setImageData(RU_START);
		if (bBalloon) {
			int message = GameCharacterBalloon.MESSAGE_START;
			gBalloon.SendMessage("setMessage", message);
		}
	}

	// スタート吹き出し終了
	void endStartBalloon () {
		if (bBalloon) {
			gBalloon.SendMessage("setEnabled", false);
		}
	}

	// でもぐるぐる
	void turn (int time) {

		// Resets the draw order to 830, undoing whatever turnTrable or setOrder left.
		returnOrder();

		setImageData(RU_LOOP_START);
		CommonFunction.turnAnime(this.GetComponent<Animation>(), ANIME_NAME[ANIME_TURN]);
		
		gSweat.SendMessage("turnSweat", time);

	}

	// お食事終了
	void turnTrable (int t) {

		// 1250 draws above ORDER_FOOD_TRABLE (1204). setOrder can later move it to 805, 815, 1218
		// or 1223.
		this.GetComponent<Renderer>().sortingOrder = GameConst.ORDER_RU_TRABLE_INIT;

		setImageData(RU_TRABLE_START);

		cleantrable = t;
		// The clip index is t + 1, so t = 0 plays trable1 and t = 4 plays trable5. t must be 0 to
		// 4.
		CommonFunction.turnAnime(this.GetComponent<Animation>(), ANIME_NAME[cleantrable+1]);

		gSweat.SendMessage("turnTrableSweat");
	}

	// オーダー変更
	void setOrder () {
		// Cases 0 to 2 are CHARACTER_PATI, SIE and RU. For 3 the order is 1204 + 15 - 1 = 1218,
		// and for 4 it is 1223. Any other value leaves the order as it was.
		switch (cleantrable) {
		case GameConst.CHARACTER_PATI:
			this.GetComponent<Renderer>().sortingOrder = ORDER_AFTER_PATI;
			break;
		case GameConst.CHARACTER_SIE:
		case GameConst.CHARACTER_RU:
			this.GetComponent<Renderer>().sortingOrder = ORDER_AFTER_SIE;
			break;
		case 3:
		case 4:
			this.GetComponent<Renderer>().sortingOrder = GameConst.ORDER_FOOD_TRABLE+cleantrable*5-1;
			break;
		}
	}

	// オーダー元に戻す
	void returnOrder () {
		this.GetComponent<Renderer>().sortingOrder = ORDER_RU;
	}

	// 途中停止
	void stop () {
		// The in, start and smoke clips are not saved. Each playing clip's time is recorded before
		// Stop, because Stop rewinds the clip.
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			if (this.GetComponent<Animation>().IsPlaying(ANIME_NAME[i])) {
				bAnime[i] = true;
				sTime[i]  = this.GetComponent<Animation>()[ANIME_NAME[i]].time;
				this.GetComponent<Animation>().Stop(ANIME_NAME[i]);
			}
		}
		gSweat.SendMessage("stop");
	}

	// 途中再開
	void restart () {
		// Each flag is cleared before replaying, so a second restart without a new stop replays
		// nothing.
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			if (bAnime[i]) {
				bAnime[i] = false;
				this.GetComponent<Animation>()[ANIME_NAME[i]].time = sTime[i];
				this.GetComponent<Animation>().Play(ANIME_NAME[i]);
			}
		}
		gSweat.SendMessage("restart");
	}

	// ゲーム終了
	void over () {
		gSweat.GetComponent<Renderer>().enabled = false;
		setImageData(RU_NORMAL);
	}

	// 結果
	void end (int e) {
		// Success and high score share the clear pose; any other value keeps the current pose.
		switch (e) {
		case CommonConst.GAMEEND_SUCCESS:
		case CommonConst.GAMEEND_HISCORE:
			setImageData(RU_CLEAR);
			break;
		case CommonConst.GAMEEND_FAILURE:
			setImageData(RU_FAIL);
			break;
		}
	}
	
	// 終了吹き出し
	void setEndBalloon (int e) {
		// Any other result value sends no message.
		switch (e) {
		case CommonConst.GAMEEND_SUCCESS:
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

	// 座標、画像設定
	void setImageData (int i) {

		setImage(i);
		
		// For example, RU_LOOP_START (4) uses the loop slot, RU_TRABLE_END (11) uses the trable
		// slot, and RU_CLEAR (2) falls through to the normal slot.
		if (i >= RU_LOOP_START && i <= RU_LOOP_END) {
			// ループアニメ
			this.transform.localPosition = POSITION_RU[POSITION_LOOP];
		} else
		if (i >= RU_TRABLE_START && i <= RU_TRABLE_END) {
			this.transform.localPosition = POSITION_RU[POSITION_TRABLE];
		} else {
			this.transform.localPosition = POSITION_RU[POSITION_NORMAL];
		}
	}
}
