/*
 * Runs the turn-based cooking game. Update polls mouse and keyboard while input is enabled. Each
 * time bTurn is set, Update runs one step: a normal turn, a trouble turn, or the move to the end
 * scene. A normal turn goes through setTurnData, a fixed pipeline that edits the shared
 * MainDataGame, and then broadcasts turn or turnTrable so the child objects redraw from that data.
 * Pause and restart save and restore the main animation, the cooking sound and the time scale.
 * init must supply data before Update runs, because Update reads data every frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameMain : ManagerGameMonoBehaviour {

	//ゲームデータ
	private MainDataGame data;

	//オブジェクト操作
	private MouseGameMain mMain;
	private MouseGameEnd mEnd;
	private KeyGameMain kMain;
	private KeyGameEnd kEnd;

	private GameObject gPart;
	private GameObject gInfo;
	private GameObject gFood;
	private GameObject gWaku;
	private GameObject gRecipe;
	private GameObject gKobito;
	private GameObject gBlackCat;
	private GameObject gCharacter;
	private GameObject gMove;

	//アニメーション関係
	private string ANIME_NAME;				//アニメーション名称
	/// <summary>
	/// Playback time of game_main, saved by startManagerStop and restored by startManagerRestart.
	/// </summary>
	private float sTime;					//時間

	//ゲーム処理
	private Queue<int> dataMiddle;			
	/// <summary>
	/// Set by startManagerGame and endTurnGame and cleared by the next Update, so each request runs
	/// exactly one step.
	/// </summary>
	private bool bTurn;						//ターン

	/// <summary>
	/// Scratch counter shared by cleanStock, setMoveStock, setMiddleToNext, setMiddleAfter and
	/// setMiddle. Each method resets it to 0 before use.
	/// </summary>
	private int wIndex;						//インデックス
	private int wCount;						//カウント
	/// <summary>
	/// 15 slots. Stock goes from index 0, and the belt-end rows go from index 10 in reverse (row 4
	/// first). The stock must therefore fit below 10, with at most five belt rows.
	/// </summary>
	private int[] wStock;					//ストック
	/// <summary>
	/// judgeCook's combined view of stock and belt, using the same 0 and 10+ layout as wStock.
	/// </summary>
	private StatusFood[] wFood;				//料理
	/// <summary>
	/// Snapshot of data.middle taken by cleanMiddle before the slots are rewritten.
	/// </summary>
	private StatusFood[] wMiddle;			//お客
	private int[] wNext;					//次
	/// <summary>
	/// Set by setTrableFlag and cleared by setMiddle once the cat customer is placed, so a pending
	/// trouble waits while every customer slot is full.
	/// </summary>
	private bool bTrable;					//トラブル
	/// <summary>
	/// Limits each new row to one tumbling food.
	/// </summary>
	private bool bTumble;					//転がり
	
	private int iRand;						//乱数
	private bool endLoop;					//ループ抜け
	private bool cookLoop;					//ループ抜け
	private bool cookCombo;					//コンボ出来
	/// <summary>
	/// Sum of this turn's card points, before the combo bonus.
	/// </summary>
	private int p;							//点数

	//Mouse
	private bool bKeyMouse;					//キーボード操作
	/// <summary>
	/// This and the next two hold the hover states from before input is handled; keyMouseAction
	/// compares them to detect entering and leaving.
	/// </summary>
	private bool beOverGuide;				//案内ボタン
	private bool beOverSpeedNormal;			//ノーマル速度
	private bool beOverSpeedAccel;			//アクセル速度
	/// <summary>
	/// Frame position before this frame's movement, used to detect a move.
	/// </summary>
	private Vector2 beFrame;				//フレーム
	/// <summary>
	/// Pause request; Update acts on it only in playing scenes and leaves it set otherwise.
	/// </summary>
	private bool bStop;						//中止
	private bool bEndAfter;					//終了後

	//Sound
	public AudioClip[] sound;				//サウンド
	/// <summary>
	/// audio1 plays one-shot effects. audio2 plays the cooking sound, which pause can suspend and
	/// resume.
	/// </summary>
	private AudioSource audio1;				//オーディオ1
	private AudioSource audio2;				//オーディオ2
	/// <summary>
	/// -1 means no cooking sound is pending. setTurnData sets it, and turnSound plays it and resets
	/// it.
	/// </summary>
	private int soundCook;					//具材
	private float seTime;					//調理時間
	private bool bSound;					//音あるか

	//--------------------------------------------------
	//	Awake関数
	//--------------------------------------------------
	void Awake() {
		//初期化
		data = null;

		mMain = new MouseGameMain();
		mEnd = new MouseGameEnd();
		kMain = new KeyGameMain();
		kEnd = new KeyGameEnd();

		//子どもを取得
		gPart = transform.Find("GamePart").gameObject;
		// transform.Find returns null for a missing child, so each of these children must exist
		// under this object.
		gInfo = transform.Find("GameInfo").gameObject;
		gFood = transform.Find("GameFood").gameObject;
		gWaku = transform.Find("GameWaku").gameObject;
		gRecipe = transform.Find("GameRecipe").gameObject;
		gKobito = transform.Find("GameKobito").gameObject;
		gBlackCat = transform.Find("GameBlackCat").gameObject;
		gCharacter = transform.Find("GameCharacter").gameObject;
		gMove = transform.Find("GameMove").gameObject;

		//初期化
		dataMiddle = new Queue<int>();

		//料理の配列を生成
		wStock = new int[15];
		// judgeCook writes up to index 14, so FOOD_JUDGE must cover the stock and the belt slots
		// from 10.
		wFood = new StatusFood[GameConst.FOOD_JUDGE];
		for(int i=0; i<GameConst.FOOD_JUDGE; i++) {
			wFood[i] = new StatusFood();
		}

		//料理の配列を生成
		wMiddle = new StatusFood[GameConst.FOOD_MIDDLE];
		for(int i=0; i<GameConst.FOOD_MIDDLE; i++) {
			wMiddle[i] = new StatusFood();
		}

		//料理の配列を生成
		wNext = null;

		//アニメーション名称
		ANIME_NAME = "game_main";
		sTime = 0.0f;

		//サウンドを生成
		AudioSource[] audios = GetComponents<AudioSource>();
		// Needs at least two AudioSource components on this object.
		audio1 = audios[0];
		audio2 = audios[1];
		soundCook = -1;
		seTime = 0.0f;
		bSound = false;
	}

	//--------------------------------------------------
	//	Start関数
	//--------------------------------------------------
	void Start() {
	}

	//--------------------------------------------------
	//	Update関数
	//--------------------------------------------------
	void Update() {
		//キーボード操作
		if(bKeyMouse) {
			// Passing the move offset only in GAME_MAIN lets the mouse follow the moving frame
			// while playing; other states use zero.
			if(data.scene == GameConst.GAME_MAIN) {
				//ゲーム
				keyMouseAction(gMove.transform.localPosition.x);
			}
			else {
				//ゲームじゃない
				keyMouseAction(0.0f);
			}
		}

		//終了後
		if(bEndAfter) {
			keyMouseEndAfter();
		}

		//ターン
		if(bTurn) {
			// Cleared before dispatch so one request runs one step, even if the step changes the
			// scene.
			bTurn = false;
			// GAME_MAIN runs a normal turn, and both trouble scenes run a trouble turn. An over
			// scene set by the previous turn moves to SCENE_END and returns, skipping the pause
			// check.
			switch (data.scene) {
			case GameConst.GAME_MAIN:
				//ゲームターン
				playTurn();
				break;
			case GameConst.GAME_TRABLE:
			case GameConst.GAME_RETRABLE:
				//トラブルターン
				playTrable();
				break;
			case GameConst.GAME_OVER:
			case GameConst.GAME_OVER_TRABLE:
				//曲終了
				manager.managerScene(GameConst.SCENE_END);
				return;
			default:
				break;
			}
		}

		//中止
		if(data.scene == GameConst.GAME_MAIN || data.scene == GameConst.GAME_TRABLE || data.scene == GameConst.GAME_RETRABLE) {
			// Cleared before changing scene so the pause fires once.
			if(bStop) {
				bStop = false;
				manager.managerScene(GameConst.SCENE_STOP);
			}
		}
	}

	//--------------------------------------------------
	//	初期化
	//--------------------------------------------------
	void init(CommonData d) {
		//ゲームデータ
		data = d.dataGame;

		// Input stays off until startManagerGame. Both input handlers get the shared data, the
		// food and frame objects, and audio1.
		bKeyMouse = false;

		mMain.setData(d);
		mMain.start();
		mMain.setGameFood(gFood);
		mMain.setGameWaku(gWaku);
		mMain.setAudio(audio1);

		kMain.setData(d);
		kMain.start();
		kMain.setGameFood(gFood);
		kMain.setGameWaku(gWaku);
		kMain.setAudio(audio1);

		beOverGuide = false;
		beOverSpeedNormal = false;
		beOverSpeedAccel = false;
		beFrame = Vector2.zero;
		bStop = false;
		bEndAfter = false;

		mEnd.setData(d);
		mEnd.start();

		kEnd.setData(d.dataKeyMouse);
		kEnd.start();

		//初期化メッセージ送信
		data.selectSpeed = GameConst.GUIDE_SPEED_NORMAL;
		// Every game starts at normal speed, and kMain is told too so its speed state matches
		// data.selectSpeed.
		kMain.setSpeedNormal();
		bTrable = false;

		//子どもへMessage
		data.frame.x = 5;
		data.frame.y = 0;
		// Children are initialised after the starting frame (column 5, row 0) and speed are set,
		// so they read the starting state.
		gInfo.SendMessage("init", data);
		gFood.SendMessage("init", data);
		gWaku.SendMessage("init", data);
		gRecipe.SendMessage("init", data);
		gKobito.SendMessage("init", data);
		gCharacter.SendMessage("init", data);
	}

	//--------------------------------------------------
	//	カメライン
	//--------------------------------------------------
	void startManagerIn() {
		//子どもへMessage
		gCharacter.SendMessage("mainIn");
	}

	//--------------------------------------------------
	//	カメラスタート
	//--------------------------------------------------
	void startManagerStart() {
		//子どもへMessage
		gKobito.SendMessage("start");
		gCharacter.SendMessage("start");
	}

	//--------------------------------------------------
	//	ゲームスタート
	//--------------------------------------------------
	void startManagerGame() {
		// Makes the next Update run the first turn, with input enabled from then on.
		bTurn = true;
		bKeyMouse = true;
		mMain.start();
		kMain.start();

		//子どもへMessage
		gFood.SendMessage("gameStart");

		//スタートサウンド
		audio1.PlayOneShot(sound[GameConst.SE_GAME_BELT]);
	}

	//--------------------------------------------------
	//	ゲーム終了
	//--------------------------------------------------
	void endTurnGame() {
		// The next Update then runs one step for whatever scene data holds.
		bTurn = true;
	}

	//--------------------------------------------------
	//	ターン
	//--------------------------------------------------
	void turn() {
		//子どもへMessage
		CommonFunction.turnAnime(transform.GetComponent<Animation>(), ANIME_NAME);
		gPart.SendMessage("turn");
		gInfo.SendMessage("turn");
		gFood.SendMessage("turn");
		gWaku.SendMessage("turn");
		gRecipe.SendMessage("turn");
		gKobito.SendMessage("turn");
		gCharacter.SendMessage("turn");
		// The black cat only gets turn while a cat customer exists.
		if(data.catmiddle.food != GameConst.FOOD_NONE) {
			gBlackCat.SendMessage("turn");
		}
	}

	//--------------------------------------------------
	//	ターントラブル
	//--------------------------------------------------
	void turnTrable() {
		//子どもへMessage
		CommonFunction.turnAnime(transform.GetComponent<Animation>(), ANIME_NAME);
		gPart.SendMessage("turnTrable");
		gInfo.SendMessage("turnTrable");
		gFood.SendMessage("turnTrable");
		gWaku.SendMessage("turnTrable");
		// The recipe object gets the normal turn message even on a trouble turn.
		gRecipe.SendMessage("turn");
		gKobito.SendMessage("turnTrable");
		gCharacter.SendMessage("turnTrable");
		if(data.catmiddle.food != GameConst.FOOD_NONE) {
			gBlackCat.SendMessage("turn");
		}
	}

	//--------------------------------------------------
	//	ターンハーフ
	//--------------------------------------------------
	void turnHalf() {
		//子どもへMessage
		gInfo.SendMessage("turnHalf");
		gFood.SendMessage("turnHalf");
		gRecipe.SendMessage("turnHalf");
	}

	//--------------------------------------------------
	//	ターンサウンド
	//--------------------------------------------------
	void turnSound() {
		// Plays the sound chosen by the last setTurnData once and then resets the choice, so a
		// choice never plays twice.
		if(soundCook >= 0) {
			audio2.clip = sound[soundCook];
			// Restarts audio2 from the start, cutting off any cooking sound still playing.
			audio2.time = 0.0f;
			audio2.Play();
			soundCook = -1;
		}
	}

	//--------------------------------------------------
	//	カメラストップ
	//--------------------------------------------------
	void startManagerStop() {
		// Input goes off first so nothing moves while paused.
		bKeyMouse = false;
		audio1.PlayOneShot(sound[GameConst.SE_GAME_STOP]);

		//サウンド
		if(audio2.isPlaying) {
			// Only a cooking sound still playing is remembered, with its position, for
			// startManagerRestart.
			bSound = true;							//サウンドあり
			seTime = audio2.time;					//時間
			audio2.Stop();
		}

		//アニメーション一時停止
		sTime = transform.GetComponent<Animation>()[ANIME_NAME].time;		//時間
		transform.GetComponent<Animation>().Stop(ANIME_NAME);

		//子どもへMessage
		gPart.SendMessage("stop");
		gInfo.SendMessage("stop");
		gFood.SendMessage("stop");
		gWaku.SendMessage("stop");
		gRecipe.SendMessage("stop");
		gKobito.SendMessage("stop");
		gBlackCat.SendMessage("stop");
		gCharacter.SendMessage("stop");

		//通常速度に戻す
		Time.timeScale = GameConst.TIME_NORMAL;
		// The pause forces normal time scale but keeps data.selectSpeed, so startManagerRestart
		// can return to accelerated speed.
		kMain.setSpeedNormal();
	}

	//--------------------------------------------------
	//	カメラストップ終了
	//--------------------------------------------------
	void startManagerRestart() {
		bKeyMouse = true;
		mMain.start();
		kMain.start();

		//サウンド
		if(bSound) {
			bSound = false;
			audio2.time = seTime;					//時間
			audio2.Play();
		}

		//アニメーション再開
		transform.GetComponent<Animation>()[ANIME_NAME].time = sTime;		//時間
		transform.GetComponent<Animation>().Play(ANIME_NAME);

		//子どもへMessage
		gPart.SendMessage("restart");
		gInfo.SendMessage("restart");
		gFood.SendMessage("restart");
		gWaku.SendMessage("restart");
		gRecipe.SendMessage("restart");
		gKobito.SendMessage("restart");
		gBlackCat.SendMessage("restart");
		gCharacter.SendMessage("restart");

		//アクセル速度に戻す
		if(data.selectSpeed == GameConst.GUIDE_SPEED_ACCEL) {
			// Only the accelerated choice needs restoring, because the pause already set normal
			// speed.
			Time.timeScale = GameConst.TIME_SPEED;
			kMain.setSpeedAccel();
		}
	}

	//--------------------------------------------------
	//	カメラオーバー
	//--------------------------------------------------
	void startManagerOver() {
		bKeyMouse = false;
		CommonFunction.turnAnime(transform.GetComponent<Animation>(), ANIME_NAME);

		//子どもへMessage
		gPart.SendMessage("over");
		gInfo.SendMessage("over");
		gFood.SendMessage("over");
		gWaku.SendMessage("over");
		gRecipe.SendMessage("turn");
		gKobito.SendMessage("over");
		gCharacter.SendMessage("over");
		if(data.catmiddle.food != GameConst.FOOD_NONE) {
			gBlackCat.SendMessage("turn");
		}

		//通常速度に戻す
		Time.timeScale = GameConst.TIME_NORMAL;
		// Unlike a pause, game over also resets the stored speed choice to normal.
		data.selectSpeed = GameConst.GUIDE_SPEED_NORMAL;
		kMain.setSpeedNormal();
	}

	//--------------------------------------------------
	//	エンド
	//--------------------------------------------------
	void startManagerEnd() {
		// The result is decided before the children get end, so data.endresult is already set when
		// they react.
		playEnd();

		//子どもへMessage
		gFood.SendMessage("end");
		gKobito.SendMessage("end");
		gCharacter.SendMessage("end");
	}

	//--------------------------------------------------
	//	終了後
	//--------------------------------------------------
	void startManagerEndAfter() {
		// Lets Update poll for the confirm press through keyMouseEndAfter.
		bEndAfter = true;
		gInfo.SendMessage("endAfter");
	}

	//--------------------------------------------------
	//	プレイターン
	//--------------------------------------------------
	void playTurn() {
		//引数にシーンを渡して、処理を分ける
		setTurnData();
		// setTurnData may have changed the scene. GAME_MAIN continues. GAME_TRABLE starts trouble
		// with timetrable 5 and the trouble sound. The trouble over scene plays that sound too,
		// and every over scene goes to SCENE_OVER.
		switch (data.scene) {
		case GameConst.GAME_MAIN:
			//ゲーム継続は共通
			turn();
			break;
		case GameConst.GAME_TRABLE:
			//トラブル率先
			data.timetrable = 5;
			//トラブル時のSE再生
			audio1.PlayOneShot(sound[GameConst.SE_GAME_TRABLE]);
			turnTrable();
			break;
		case GameConst.GAME_OVER_TRABLE:
			//ゲーム終了
			//ゲーム終了時のSE再生
			audio1.PlayOneShot(sound[GameConst.SE_GAME_TRABLE]);
			manager.managerScene(GameConst.SCENE_OVER);
			break;
		default:
			//ゲーム終了
			manager.managerScene(GameConst.SCENE_OVER);
			break;
		}
	}

	//--------------------------------------------------
	//	プレイトラブル
	//--------------------------------------------------
	void playTrable() {
		// A trouble turn skips belt movement, cooking and scoring; only customers and stock are
		// renumbered.
		setTrableData();
		// setTrableData returns the scene to GAME_MAIN once every trouble slot is empty, which
		// replays the belt sound and a normal turn. Otherwise the trouble turn repeats.
		switch (data.scene) {
		case GameConst.GAME_MAIN:
			//ゲーム
			//スタート時のSE再生
			audio1.PlayOneShot(sound[GameConst.SE_GAME_BELT]);
			//ゲーム継続
			turn();
			break;
		default:
			//常時トラブル表示
			data.timetrable = 5;
			turnTrable();
			break;
		}
	}

	//--------------------------------------------------
	//	プレイエンド
	//--------------------------------------------------
	void playEnd() {
		//終了状態
		if(data.clearcount == 0) {
			// With every clear done, beating the target is a new high score, and so is a tie unless
			// the target is the saved high score itself. Clears still left are a failure.
			if(data.score > data.scorehipoint || (data.scorehititle != GameConst.SCORE_HISCORE && data.score == data.scorehipoint)) {
				data.endresult = CommonConst.GAMEEND_HISCORE;
			}
			else {
				data.endresult = CommonConst.GAMEEND_SUCCESS;
			}

			//成功したときのSE再生
			audio1.PlayOneShot(sound[GameConst.SE_GAME_CLEAR]);
		}
		else {
			data.endresult = CommonConst.GAMEEND_FAILURE;

			//失敗したときのSE再生
			audio1.PlayOneShot(sound[GameConst.SE_GAME_FAIL]);
		}
	}

	//--------------------------------------------------
	//	ターンデータ設定
	//--------------------------------------------------
	void setTurnData() {
		// Order matters. setTrable must read belt column 6 before setStock empties it. Cooking is
		// judged only after the stock is compacted. setPoint uses the counts judgeCook just set.
		// Lost, card-stock and move checks see the stock only after cooked food has left it. New
		// rows and belt customers are added only while the scene stays GAME_MAIN.
		syncTurn();

		//ターン初期化
		initTurn();

		//フレーム値を変更
		setFrame();

		//お客削除
		cleanMiddle();

		//ストック削除
		cleanStock();

		//トラブル設定
		setTrable();

		//ストックを設定
		setStock();

		//料理判定
		judgeCook();

		//料理判定で点数を足していく
		setPoint();

		//料理を移動
		setCook();

		//ロスト処理
		setLost();

		//カード在庫
		setCardStock();

		//移動在庫
		setMoveStock();

		//ベルト
		setBelt();

		//トラブル設定
		setTrableFlag();

		//ゲーム終了
		if(data.clearcount == 0 || data.time == 0) {
			// A game that ends on a trouble turn becomes GAME_OVER_TRABLE, which also plays the
			// trouble sound; a normal end becomes GAME_OVER.
			if(data.scene == GameConst.GAME_TRABLE) {
				data.scene = GameConst.GAME_OVER_TRABLE;
			}
			else {
				data.scene = GameConst.GAME_OVER;
			}
		}

		//ゲームのみ常に
		if(data.scene == GameConst.GAME_MAIN) {
			//次を設定
			setNext();

			//お客ずらす
			setMiddleToNext();
		}

		//お客インデックス設定
		setMiddleAfter();

		//新客を設定
		setMiddle();

		//調理サウンド設定
		if(data.card[3].cook > 0) {
			//盛りだくさん
			soundCook = GameConst.SE_GAME_COOK_MAIN;
		}
		else if(data.cookcount > 0) {
			//調理
			soundCook = GameConst.SE_GAME_COOK;
		}

	}

	//--------------------------------------------------
	//	トラブルターンデータ設定
	//--------------------------------------------------
	void setTrableData() {
		syncTurn();

		//ターン初期化
		initTurn();

		//お客削除
		cleanMiddle();

		//ストック削除
		cleanStock();

		//移動在庫
		setMoveStock();

		//トラブル表示
		data.trable[data.trableClean] = GameConst.FOOD_NONE;
		// Clears the slot handled this turn, then looks for the lowest slot still filled. For
		// example, with slots 0 and 2 holding a witch and trableClean 0, slot 0 is cleared,
		// trableClean becomes 2 and the scene is GAME_RETRABLE.
		data.trableClean = 0;
		//ゲーム継続かトラブル終了
		data.scene = GameConst.GAME_MAIN;
		for(int i=0; i<GameConst.FOOD_TRABLE; i++) {
			if(data.trable[i] != GameConst.FOOD_NONE) {
				//トラブル継続
				data.scene = GameConst.GAME_RETRABLE;
				data.trableClean = i;
				break;
			}
		}

		//ゲームのみ常に
		if(data.scene == GameConst.GAME_MAIN) {
			//次を設定
			setNext();

			//お客ずらす
			setMiddleToNext();
		}

		//お客インデックス設定
		setMiddleAfter();

		//新客を設定
		setMiddle();
	}

	//--------------------------------------------------
	//	子ども
	//--------------------------------------------------
	void syncTurn() {
		gInfo.SendMessage("sync");
		gRecipe.SendMessage("sync");
	}

	//--------------------------------------------------
	//	ターン初期化
	//--------------------------------------------------
	void initTurn() {
		// Clears this turn's results before the pipeline fills them, so nothing from the last turn
		// carries over.
		data.scoreplus = 0;
		for(int i=0; i<GameConst.FOOD_BELT_Y; i++) {
			data.beltcook[i].clear();
		}
		for(int i=0; i<GameConst.FOOD_STOCK; i++) {
			data.stockcook[i].clear();
		}
		for(int i=0; i<CommonConst.ITEM_CARD; i++) {
			data.card[i].clearTurn();
		}
		for(int i=0; i<GameConst.FOOD_LOST; i++) {
			data.lost[i] = GameConst.FOOD_NONE;
		}
	}

	//--------------------------------------------------
	//	フレーム
	//--------------------------------------------------
	void setFrame() {
		//移動
		if(data.frame.x == GameConst.FOOD_BELT_X-1) {
			// The column wraps from FOOD_BELT_X-1 to 0, but a selection at the last column is
			// cleared instead of wrapping.
			data.frame.x = 0;
		}
		else {
			data.frame.x++;
		}
		//選択
		if(data.frame.select) {
			//選択解除
			if(data.frame.sx == GameConst.FOOD_BELT_X-1) {
				data.frame.clearSelect();
			}
			else {
				data.frame.sx++;
			}
		}
	}

	//--------------------------------------------------
	//	お客削除
	//--------------------------------------------------
	void cleanMiddle() {

		//現在のお客をコピーして、客から削除しておく
		for(int i=0; i<GameConst.FOOD_MIDDLE; i++)	{
			// Snapshot first, then clear, so customers can be rewritten into new slots without
			// overwriting entries not yet read.
			wMiddle[i].clear();
			wMiddle[i].copyMiddle(data.middle[i]);
			data.middle[i].clear();
		}

		//現在のお客をインデックスを振りなおして再設定
		for(int i=0; i<GameConst.FOOD_MIDDLE; i++)	{
			//料理が有効か
			if(wMiddle[i].food != GameConst.FOOD_NONE) {
				// Each customer moves to the slot given by its after index from the previous turn.
				// current records that slot, and after waits at 0 until setMiddleAfter renumbers.
				data.middle[wMiddle[i].after].copyCookToMiddle(wMiddle[i]);
				data.middle[wMiddle[i].after].current = wMiddle[i].after;
				//インデックスを0にしておく
				data.middle[wMiddle[i].after].after = 0;
			}
		}

		//猫のお客
		if(data.catmiddle.food != GameConst.FOOD_NONE) {
			// The cat customer and the cooked customers that setMiddle staged last turn are placed
			// the same way, then removed from their holding slots.
			data.middle[data.catmiddle.after].copyCookToMiddle(data.catmiddle);
			data.middle[data.catmiddle.after].current = data.catmiddle.after;
			//インデックスを0にしておく
			data.middle[data.catmiddle.after].after = 0;
			data.catmiddle.clear();
		}

		//調理後のお客をインデックスを振りなおして再設定
		for(int i=0; i<GameConst.FOOD_MIDDLE; i++) {
			//料理が有効か
			if(data.cookmiddle[i].food != GameConst.FOOD_NONE) {
				data.middle[data.cookmiddle[i].after].copyCookToMiddle(data.cookmiddle[i]);
				data.middle[data.cookmiddle[i].after].current = data.cookmiddle[i].after;
				//インデックスを0にしておく
				data.middle[data.cookmiddle[i].after].after = 0;
				data.cookmiddle[i].clear();
			}
		}
	}

	//--------------------------------------------------
	//	在庫削除
	//--------------------------------------------------
	void cleanStock() {
		// Merges the stock with the food that reached the belt end last turn, then compacts them
		// into data.stock from index 0. For example, stock A, empty, B plus belt row 4 holding C
		// gives stock A, B, C with current 0, 1, 2.
		wIndex = 0;
		//在庫を削除
		for(int i=0; i<wStock.Length; i++) {
			wStock[i] = GameConst.FOOD_NONE;
		}
		//在庫データをコピー
		for(int i=0; i<GameConst.FOOD_STOCK; i++) {
			wStock[i] = data.stock[i].food;
		}
		//ベルト在庫データをコピー
		for(int i=0; i<GameConst.FOOD_BELT_Y; i++) {
			wStock[i+10] = data.beltstock[4-i].food;
		}
		//データを削除
		for(int i=0; i<GameConst.FOOD_STOCK; i++) {
			data.stock[i].clear();
		}
		//ベルト在庫データを削除
		for(int i=0; i<GameConst.FOOD_BELT_Y; i++) {
			data.beltstock[i].clear();
		}
		//在庫を設定、インデックスは振り直します
		for(int i=0; i<15; i++) {
			//ベルトを見てデータあり
			if(wStock[i] != GameConst.FOOD_NONE) {
				data.stock[wIndex].food = wStock[i];
				data.stock[wIndex].current = wIndex;
				wIndex++;
			}
		}
	}
	
	//--------------------------------------------------
	//	トラブル設定
	//--------------------------------------------------
	void setTrable() {
		//ベルト判定
		for(int i=0; i<GameConst.FOOD_BELT_Y; i++) {
			//トラブル猫がいるか
			if(data.belt[6,i] == GameConst.FOOD_WITCH) {
				//変数にデータ、ベルトのデータをクリア
				data.trable[i] = data.belt[6,i];
				// A witch at the belt end fills the trouble slot of its row and leaves the belt,
				// so setStock does not take it as food.
				data.belt[6,i] = GameConst.FOOD_NONE;
				//シーンを変更
				data.scene = GameConst.GAME_TRABLE;
			}
		}
		//トラブルあった
		if(data.scene == GameConst.GAME_TRABLE) {
			// trableClean points at the lowest filled slot, which setTrableData clears on the next
			// trouble turn.
			for(int i=0; i<GameConst.FOOD_TRABLE; i++) {
				//該当トラブルで終了
				if(data.trable[i] != GameConst.FOOD_NONE) {
					data.trableClean = i;
					break;
				}
			}
		}
	}

	//--------------------------------------------------
	//	ストック設定
	//--------------------------------------------------
	void setStock() {
		// Moves the last belt column into beltstock and empties it; setBelt then shifts the belt
		// forward into that column.
		for (int i=0; i<GameConst.FOOD_BELT_Y; i++) {
			data.beltstock[i].food = data.belt[6,i];			//食材
			data.beltstock[i].current = i;
			data.belt[6,i] = GameConst.FOOD_NONE;					//削除
		}
	}

	//--------------------------------------------------
	//	料理判定
	//--------------------------------------------------
	void judgeCook() {
		endLoop = false;
		//調理
		cookLoop = false;
		//調理コンボ
		cookCombo = false;

		//判定用のデータ
		for(int i=0; i<GameConst.FOOD_STOCK; i++) {
			wFood[i].clear();
			//食材を下部分から飛ばして＋１しているから食材＋１になっている、あとで注意
			wFood[i].food = data.stock[i].food;
		}
		// Belt rows are copied in reverse into slots 10 and up, matching cleanStock's layout.
		for(int i=0; i<GameConst.FOOD_BELT_Y; i++) {
			wFood[i+10].clear();
			//食材を下部分から飛ばして＋１しているから食材＋１になっている、あとで注意
			wFood[i+10].food = data.beltstock[4-i].food;
		}

		//カード
		for(int i=0; i<CommonConst.ITEM_CARD; i++) {
			// Each card tries up to MAX_COOK_LOOP times to reserve one unclaimed food per
			// ingredient. A full set adds one cook, and the first incomplete set ends that card.
			// Lower-index cards claim food first. For example, a card needing tomato and egg, with
			// tomato, tomato and egg in stock, cooks once.
			endLoop = false;

			//カードがあるか
			if(data.card[i].id != 0) {

				//在庫を判定
				for(int stock=0; stock<GameConst.MAX_COOK_LOOP; stock++) {
					//カードに必要な食材を在庫チェック
					for(int foodcard=0; foodcard<CommonConst.ITEM_CARD_FOOD; foodcard++) {
						// An empty ingredient slot needs no food and is skipped.
						if (data.card[i].food[foodcard] == GameConst.FOOD_NONE) {
							//処理を終わらせる
							continue;
						}
						else {
							//調理判定
							cookLoop = true;

							//判定
							for(int count=0; count<GameConst.FOOD_JUDGE; count++) {
								//在庫計算
								if(!wFood[count].check && !wFood[count].cook && wFood[count].food == data.card[i].food[foodcard]) {
									wFood[count].check = true;					//確認
									data.card[i].foodcook[foodcard] = true;		//調理可
									cookLoop = false;
									break;
								}
							}
							//下記に行かない
							if(cookLoop) {
								// No free food for this ingredient, so the rest of this attempt is
								// skipped.
								break;
							}
						}
					}

					//調理判定
					if(data.card[i].isCook()) {
						//調理成功したので確認から調理有効に変更
						for(int j=0; j<GameConst.FOOD_JUDGE; j++) {
							// The reserved foods become claimed by card i, so later attempts and
							// cards cannot reuse them.
							if(wFood[j].check) {
								wFood[j].card = i;				//誰が使ったのかストック
								wFood[j].cook = true;
							}
						}
						//カードの調理
						data.card[i].cook++;
					}
					else {
						//このカードではもう完成しない
						endLoop = true;
					}

					//確認を削除
					data.card[i].clearFoodCook();
					// Reservations are undone after every attempt; a successful attempt survives
					// only as the cook flag.
					for(int j=0; j<GameConst.FOOD_JUDGE; j++) {
						wFood[j].check = false;
					}

					if(endLoop) {
						//カードではもう完成しない
						break;
					}
				}


				//カード完成したので表示
				if(data.card[i].cook == 0) {
					// A card that cooked nothing loses its combo.
					data.card[i].combo = 0;
				}
				else {
					data.card[i].plusCombo();
					//調理プラス
					data.cookcount += data.card[i].cook;
					// cookcount is capped at MAX_COOK_COMBO_COUNT.
					if(data.cookcount > GameConst.MAX_COOK_COMBO_COUNT) {
						data.cookcount = GameConst.MAX_COOK_COMBO_COUNT;
					}
					cookCombo = true;

					//カード４（最高）は残り件数から減らす
					if(i == 3) {
						// Card index 3 counts down the clears left, floored at 0. The other cards
						// queue one customer per cook, carrying the card id, for setMiddle.
						data.clearcount -= data.card[i].cook;
						if(data.clearcount <= 0) {
							data.clearcount = 0;
						}
					}
					else {
						//中間
						for(int j=0; j<data.card[i].cook; j++) {
							//カードから中間に食材を移動する
							dataMiddle.Enqueue(data.card[i].id);
						}
					}

					//カード表示
					data.card[i].display = true;
				}
			}
		}
		//コンボ調理
		if(cookCombo) {
			// Any cook this turn extends the combo; a turn with none resets it.
			plusCookCombo();
		}
		else {
			clearCookCombo();
		}

		//判定用のデータをコピーして戻す
		for(int i=0; i<GameConst.FOOD_STOCK; i++) {
			// Writes the judged cook flags back to the real slots so setCook can move cooked food
			// out.
			data.stock[i].copyReturnStock(wFood[i]);
		}
		for(int i=0; i<GameConst.FOOD_BELT_Y; i++) {
			//食材を下部分から飛ばして＋１しているから食材＋１になっている、あとで注意
			data.beltstock[4-i].copyReturnStock(wFood[i+10]);
		}
	}

	//--------------------------------------------------
	//	点数設定
	//--------------------------------------------------
	void setPoint() {
		// For example, with card points of 300, cookcombo 2 and cookcount 3, scoreplus is 300 +
		// 2*3*100 = 900. A combo of 1 adds no bonus.
		p = 0;
		for(int i=0; i<CommonConst.ITEM_CARD; i++) {
			if(data.card[i].id != 0) {
				data.card[i].setTurnPoint();
				p += data.card[i].turnPoint;
			}
		}

		//コンボがある場合
		if(data.cookcombo > 1) {
			data.scoreplus = p + data.cookcombo * data.cookcount * 100;
		}
		else {
			data.scoreplus = p;
		}
		data.score += data.scoreplus;
	}

	//--------------------------------------------------
	//	料理移動
	//--------------------------------------------------
	void setCook() {
		//料理移動
		for (int i=0; i<GameConst.FOOD_STOCK; i++) {
			// Cooked food moves to the display arrays and frees its slot.
			if(data.stock[i].cook) {
				data.stockcook[i].copy(data.stock[i]);
				data.stock[i].clear();
			}
		}
		for (int i=0; i<GameConst.FOOD_BELT_Y; i++) {
			if(data.beltstock[i].cook) {
				data.beltcook[i].copy(data.beltstock[i]);
				data.beltstock[i].clear();
			}
		}
	}
	
	//--------------------------------------------------
	//	落下処理
	//--------------------------------------------------
	void setLost() {
		// Counts the food left after cooking. Above 10, the lowest stock slots among the first
		// FOOD_LOST are dropped until 10 remain. For example, 12 foods with slots 0 and 1 filled
		// drops both.
		wCount = 0;
		//全食材数
		for(int i=0; i<GameConst.FOOD_STOCK; i++) {
			if(data.stock[i].food != GameConst.FOOD_NONE) {
				wCount++;
			}
		}
		for(int i=0; i<GameConst.FOOD_BELT_Y; i++) {
			if(data.beltstock[i].food != GameConst.FOOD_NONE) {
				wCount++;
			}
		}
		if(wCount > 10) {
			//１０以上は落下
			for(int i=0; i<GameConst.FOOD_LOST; i++) {
				if(data.stock[i].food != GameConst.FOOD_NONE) {
					data.lost[i] = data.stock[i].food;				//落下処理表示用
					wCount--;
					data.stock[i].clear();
					if(wCount <= 10) {
						break;
					}
				}
			}
		}
	}

	//--------------------------------------------------
	//	カード在庫
	//--------------------------------------------------
	void setCardStock() {
		for(int i=0; i<CommonConst.ITEM_CARD; i++) {
			if(data.card[i].id == 0) {
				continue;
			}
			//循環しないように確認行う
			for(int j=0; j<CommonConst.ITEM_CARD_FOOD; j++) {
				// Marks each ingredient some stock or belt-end food can satisfy. Each food marks
				// at most one unmarked ingredient, so two eggs needed and one egg present marks
				// only the first.
				data.card[i].foodstock[j] = false;
			}
			for(int stock=0; stock<GameConst.FOOD_STOCK; stock++) {
				for(int food=0; food<CommonConst.ITEM_CARD_FOOD; food++) {
					if(data.stock[stock].food == data.card[i].food[food] && !data.card[i].foodstock[food]) {
						data.card[i].foodstock[food] = true;
						break;
					}
				}
			}
			for(int stock=0; stock<GameConst.FOOD_BELT_Y; stock++) {
				for(int food=0; food<CommonConst.ITEM_CARD_FOOD; food++) {
					if(data.beltstock[stock].food == data.card[i].food[food] && !data.card[i].foodstock[food]) {
						data.card[i].foodstock[food] = true;
						break;
					}
				}
			}
		}
	}

	//--------------------------------------------------
	//	移動在庫
	//--------------------------------------------------
	void setMoveStock() {
		//土台上
		wIndex = 0;
		// The after index gives each remaining food its place: stock first, then belt rows 4 down
		// to 0. This is the same order cleanStock compacts them into next turn.
		for (int i=0; i<GameConst.FOOD_STOCK; i++) {
			if(data.stock[i].food != GameConst.FOOD_NONE) {
				data.stock[i].after = wIndex++;
			}
		}
		//ベルト
		for (int i=4; i>=0; i--) {
			if(data.beltstock[i].food != GameConst.FOOD_NONE) {
				data.beltstock[i].after = wIndex++;
			}
		}
	}

	//--------------------------------------------------
	//	ベルト移動
	//--------------------------------------------------
	void setBelt() {
		//ベルトを１つ先に移動する
		for(int i=5;i>=0; i--) {
			for(int j=0; j<GameConst.FOOD_BELT_Y; j++) {
				data.belt[i+1,j] = data.belt[i,j];
			}
		}

		//ベルト先頭に「次データ」設定
		for(int i=0; i<GameConst.FOOD_NEXT; i++) {
			// The row queued by setNext on the previous turn enters at column 0.
			data.belt[0,i] = data.next[i].food;
			data.next[i].clear();
		}

		//中間データ
		for(int i=0; i<GameConst.FOOD_NEXT; i++) {
			// A customer moved onto the belt by an earlier setMiddleToNext takes the row given by
			// its after index.
			if(data.middlenext[i].food != GameConst.FOOD_NONE) {
				//ベルト先頭に移動
				data.belt[0,data.middlenext[i].after] = data.middlenext[i].food;
				data.middlenext[i].clear();
			}
		}
	}

	//--------------------------------------------------
	//	トラブル判定
	//--------------------------------------------------
	void setTrableFlag() {
		//決まった経過時間でトラブルチャンス
		if(data.timeelapse == 120 || data.timeelapse == 240 || data.timeelapse == 360 || data.timeelapse == 480) {
			//最後のターン時はトラブルを出さない
			if(data.time != 0) {
				// Trouble chances come only at elapsed 120, 240, 360 and 480, and never once time
				// is 0. The chance then waits in bTrable until setMiddle can place the cat.
				bTrable = true;
			}
		}
	}

	//--------------------------------------------------
	//	次を設定
	//--------------------------------------------------
	void setNext() {
		//次がなければ停止
		if(data.dataNext.Count == 0) {
			// With nothing queued, the next slots stay cleared and setMiddleToNext can fill them
			// with customers.
			return;
		}

		// Each dequeued array must hold at least FOOD_NEXT entries.
		wNext = data.dataNext.Dequeue();

		//転がり判定フラグ
		bTumble = false;

		//ベルトへ
		for(int i=0; i<GameConst.FOOD_NEXT; i++) {
			data.next[i].food = wNext[i];
			//転がり判定、転がり食材はひとつ限定
			if(!bTumble && i<4 && data.next[i].food != GameConst.FOOD_NONE) {
				//判定が１対９９
				iRand = Random.Range(0,100);
				// Only the first four slots can tumble, at most one per row. Each non-empty slot
				// rolls 0 to 99 until one succeeds.
				if(iRand < GameConst.PERCENT_KOBITO_NEXT_TUMBLE) {
					data.next[i].tumble = true;
					bTumble = true;
				}
			}
		}
	}

	//--------------------------------------------------
	//	途中お客から次へ移動
	//--------------------------------------------------
	void setMiddleToNext() {
		// Fills empty next slots left to right with waiting customers in order. For example, next
		// A, empty, empty, B with customers X, Y gives X at row 1 and Y at row 2. An empty
		// customer slot stops further filling.
		wIndex = 0;

		//調理あり判定
		//先頭が無い時に２番目からベルトに設定する
		for(int i=0; i<GameConst.FOOD_NEXT; i++) {
			//先頭が無い場合
			if(data.next[i].food == GameConst.FOOD_NONE) {
				//2番目にデータがある場合はベルトにデータを移動
				if(data.middle[wIndex].food != GameConst.FOOD_NONE) {
					//移動
					data.middlenext[wIndex].copyMiddleToNext(data.middle[wIndex]);
					//場所変更
					data.middlenext[wIndex].after = i;
					//元データ削除
					data.middle[wIndex].clear();
					wIndex++;
				}
			}
		}

		//ベルトに移動したので、お客さんインデックス設定
		setMiddleAfter();
	}

	//--------------------------------------------------
	//	お客インデックス
	//--------------------------------------------------
	void setMiddleAfter() {
		// Renumbers the remaining customers 0, 1, 2 and so on in slot order; cleanMiddle uses
		// these numbers next turn to compact them.
		wIndex = 0;
		for(int i=0; i<GameConst.FOOD_MIDDLE; i++) {
			if(data.middle[i].food != GameConst.FOOD_NONE) {
				data.middle[i].after = wIndex++;
			}
		}
	}

	//--------------------------------------------------
	//	お客設定
	//--------------------------------------------------
	void setMiddle() {
		// Counts the filled customer slots, then appends after them. The pending cat comes first,
		// then cooked customers, until the queue is empty or all FOOD_MIDDLE slots are taken.
		// Leftover entries wait for a later turn.
		wIndex = 0;

		//崩した後のインデックスを取る
		for(int i=0; i<GameConst.FOOD_MIDDLE; i++) {
			if(data.middle[i].food != GameConst.FOOD_NONE) {
				wIndex++;
			}
		}

		//トラブル判定
		if(bTrable && wIndex < GameConst.FOOD_MIDDLE) {
			//猫が可能
			data.catmiddle.food = GameConst.FOOD_WITCH;
			data.catmiddle.after = wIndex;
			wIndex++;

			//一旦トラブルを無しにする、捕まえれば終わり
			bTrable = false;
		}

		//新客を設定
		for(int i=0; i<GameConst.FOOD_MIDDLE; i++) {
			//キューから設定
			if(dataMiddle.Count == 0) {
				//もう調理できない
				break;
			}

			if(wIndex >= GameConst.FOOD_MIDDLE) {
				//もう置けない
				break;
			}
			// Staged in cookmiddle; cleanMiddle moves it into data.middle next turn at its after
			// index.
			data.cookmiddle[wIndex].food = dataMiddle.Dequeue();
			data.cookmiddle[wIndex].after = wIndex;
			wIndex++;
		}
	}

	//--------------------------------------------------
	//	調理コンボ増加
	//--------------------------------------------------
	void plusCookCombo() {
		// Capped at MAX_COOK_COMBO, and the best combo of the game is tracked in maxcookcombo.
		data.cookcombo++;
		if(data.cookcombo > GameConst.MAX_COOK_COMBO) {
			data.cookcombo = GameConst.MAX_COOK_COMBO;
		}
		if(data.maxcookcombo < data.cookcombo) {
			data.maxcookcombo = data.cookcombo;
		}
	}

	//--------------------------------------------------
	//	調理コンボ初期化
	//--------------------------------------------------
	void clearCookCombo() {
		// Both are reset, so the next bonus needs a new chain of at least two turns.
		data.cookcombo = 0;
		data.cookcount = 0;
	}

	//--------------------------------------------------
	//	キーマウスアクション
	//--------------------------------------------------
	void keyMouseAction(float move) {
		// Captured before the handlers run. Entering a button plays the hover sound and updates
		// the guide, while leaving only updates it.
		beOverGuide = data.overGuide;
		beOverSpeedNormal = data.overSpeedNormal;
		beOverSpeedAccel = data.overSpeedAccel;
		mMain.mouseAction(move);
		kMain.keyAction();
		if(!beOverGuide && data.overGuide) {
			audio1.PlayOneShot(sound[GameConst.SE_GAME_OPERATION_OVER]);
			gInfo.SendMessage("changeGuide", data.overGuide);
		}
		else if(beOverGuide && !data.overGuide) {
			gInfo.SendMessage("changeGuide", data.overGuide);
		}
		if(!beOverSpeedNormal && data.overSpeedNormal) {
			audio1.PlayOneShot(sound[GameConst.SE_GAME_OPERATION_OVER]);
			gInfo.SendMessage("changeGuideSpeedNormal", data.overSpeedNormal);
		}
		else if(beOverSpeedNormal && !data.overSpeedNormal) {
			gInfo.SendMessage("changeGuideSpeedNormal", data.overSpeedNormal);
		}
		if(!beOverSpeedAccel && data.overSpeedAccel) {
			audio1.PlayOneShot(sound[GameConst.SE_GAME_OPERATION_OVER]);
			gInfo.SendMessage("changeGuideSpeedAccel", data.overSpeedAccel);
		}
		else if(beOverSpeedAccel && !data.overSpeedAccel) {
			gInfo.SendMessage("changeGuideSpeedAccel", data.overSpeedAccel);
		}

		// With an extended frame only a column change counts as a move; otherwise either axis
		// does.
		beFrame.x = data.frame.x;
		beFrame.y = data.frame.y;
		mMain.mouseMoveFrame(move);
		kMain.keyMoveSelect();
		if(data.frame.extend) {
			if(beFrame.x != data.frame.x) {
				gWaku.SendMessage("setWaku");
				audio1.PlayOneShot(sound[GameConst.SE_GAME_MOVE]);
			}
		}
		else {
			if(beFrame.x != data.frame.x || beFrame.y != data.frame.y) {
				gWaku.SendMessage("setWaku");
				audio1.PlayOneShot(sound[GameConst.SE_GAME_MOVE]);
			}
		}
		mMain.mouseShiftFood(sound);
		kMain.keyShiftFood(sound);
		//スペース
		if(mMain.mouseStop() || kMain.keySpace()) {
			bStop = true;
		}
		//通常速度
		if(mMain.mouseSpeedNormal() || kMain.keySpeedNormal()) {
			// Normal speed is checked first, so if both are requested in one frame only normal
			// speed applies.
			audio1.PlayOneShot(sound[GameConst.SE_GAME_SPEED]);
			gInfo.SendMessage("setGuideSpeedNormal");
			Time.timeScale = GameConst.TIME_NORMAL;
			data.selectSpeed = GameConst.GUIDE_SPEED_NORMAL;
			kMain.setSpeedNormal();
		}
		//アクセル速度
		else if(mMain.mouseSpeedAccel() || kMain.keySpeedAccel()) {
			audio1.PlayOneShot(sound[GameConst.SE_GAME_SPEED]);
			gInfo.SendMessage("setGuideSpeedAccel");
			Time.timeScale = GameConst.TIME_SPEED;
			data.selectSpeed = GameConst.GUIDE_SPEED_ACCEL;
			kMain.setSpeedAccel();
		}
	}

	//--------------------------------------------------
	//	キーマウスアクション（終了後）
	//--------------------------------------------------
	void keyMouseEndAfter() {
		// Both handlers run every frame, and either one's OK press leaves the game.
		mEnd.mouseAction();
		kEnd.keyAction();
		if(mEnd.mouseOK() || kEnd.keyOK()) {
			// Cleared first so further presses while leaving are ignored.
			bEndAfter = false;
			audio1.PlayOneShot(sound[GameConst.SE_GAME_END]);
			manager.managerScene(GameConst.SCENE_OUT);
		}
	}
}
