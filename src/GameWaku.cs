/*
 * Draws the selection frames over the food belt grid. Awake creates four sprites for every cell
 * from preWakuData, parented to this object: a blue frame, a lit blue frame, a yellow frame and a
 * lit yellow frame. It also creates one IN frame per row. setWaku calls clearWaku to hide them
 * all, then shows the ones chosen by the frame state in the MainDataGame passed to init. turn,
 * turnTrable, stop and restart drive this object's own "game_waku" animation and send matching
 * messages to the child frames. init must run before any call that reaches setWaku, because
 * setWaku reads data.
 */
using UnityEngine;

/// <summary>
/// 枠とそれぞれの枠の格納スクリプト
/// </summary>
public class GameWaku : MonoBehaviour {

	/** イメージ番号青 */
	private const int			IMAGE_BLUE				= 0;
	/** イメージ番号青点灯 */
	private const int			IMAGE_BLUE_ON			= 1;
	/** イメージ番号黄 */
	private const int			IMAGE_YELLOW			= 2;
	/** イメージ番号黄点灯 */
	private const int			IMAGE_YELLOW_ON			= 3;
	/** Waku番号の青色 */
	private int					blue;
	/** 表示順番号通常 */
	private const int			ORDER_NORMAL			= 610;
	/** 表示順番号ON */
	private const int			ORDER_ON				= 611;
	// ゲーム情報
	private MainDataGame		data;

	///////////////////////////////////////////////////////////////
	/// アタッチ項目
	///////////////////////////////////////////////////////////////

	/** ゲーム枠位置 */
	private Vector3[,]			POSITION_WAKU;
	/** ゲーム枠IN位置 */
	private Vector3[]			POSITION_WAKU_IN;
	/** 初期化位置 */
	private Vector3				POSITION_INIT;
	/** 弁当枠のプレファブ */
	public GameObject			preWakuData;
	/** 弁当枠枠 */
	private GameObject[,]		gWakuData;
	/** 弁当枠枠点灯 */
	private GameObject[,]		gWakuDataOn;
	/** 選択弁当枠枠 */
	private GameObject[,]		gWakuSelect;
	/** 選択弁当枠枠点灯 */
	private GameObject[,]		gWakuSelectOn;
	/** IN枠 */
	private GameObject[]		gWakuIn;
	/** アニメーション名 */
	private string				ANIME_NAME;
	/** 枠停止の中断  */
	private bool				bAnime;
	/** 枠の時間停止中断時の時間 */
	private float				sTime;
	/**
	 * 弁当枠枠を初期化
	 */
	void Awake() {
		// The initializer holds seven columns of five rows, and since the dimensions are given it
		// must match GameConst.FOOD_BELT_X and FOOD_BELT_Y exactly or it will not compile. Each
		// column steps +0.64 in x and each row steps -0.18 in x and -0.34 in y, so the grid is
		// slanted: column 1 row 2 is at 0.64 - 0.36 = 0.28, -0.68.
		POSITION_WAKU = new Vector3[GameConst.FOOD_BELT_X,GameConst.FOOD_BELT_Y]
		{{new Vector3(0.00f, 0.00f, 0),
		  new Vector3(-0.18f, -0.34f, 0),
		  new Vector3(-0.36f, -0.68f, 0),
		  new Vector3(-0.54f, -1.02f, 0),
		  new Vector3(-0.72f, -1.36f, 0)},
		 {new Vector3(0.64f, 0.00f, 0),
		  new Vector3(0.46f, -0.34f, 0),
		  new Vector3(0.28f, -0.68f, 0),
		  new Vector3(0.10f, -1.02f, 0),
		  new Vector3(-0.08f, -1.36f, 0)},
		 {new Vector3(1.28f, 0.00f, 0),
		  new Vector3(1.10f, -0.34f, 0),
		  new Vector3(0.92f, -0.68f, 0),
		  new Vector3(0.74f, -1.02f, 0),
		  new Vector3(0.56f, -1.36f, 0)},
		 {new Vector3(1.92f, 0.00f, 0),
		  new Vector3(1.74f, -0.34f, 0),
		  new Vector3(1.56f, -0.68f, 0),
		  new Vector3(1.38f, -1.02f, 0),
		  new Vector3(1.20f, -1.36f, 0)},
		 {new Vector3(2.56f, 0.00f, 0),
		  new Vector3(2.38f, -0.34f, 0),
		  new Vector3(2.20f, -0.68f, 0),
		  new Vector3(2.02f, -1.02f, 0),
		  new Vector3(1.84f, -1.36f, 0)},
		 {new Vector3(3.20f, 0.00f, 0),
		  new Vector3(3.02f, -0.34f, 0),
		  new Vector3(2.84f, -0.68f, 0),
		  new Vector3(2.66f, -1.02f, 0),
		  new Vector3(2.48f, -1.36f, 0)},
		 {new Vector3(3.84f, 0.00f, 0),
		  new Vector3(3.66f, -0.34f, 0),
		  new Vector3(3.48f, -0.68f, 0),
		  new Vector3(3.30f, -1.02f, 0),
		  new Vector3(3.12f, -1.36f, 0)}
		};
		// There is one IN position per row, each 0.64 to the left of that row's column 0 position:
		// row 1 is at -0.18 - 0.64 = -0.82, -0.34.
		POSITION_WAKU_IN = new Vector3[]
		{new Vector3(-0.64f, 0, 0),
		 new Vector3(-0.82f, -0.34f, 0),
		 new Vector3(-1.00f, -0.68f, 0),
		 new Vector3(-1.18f, -1.02f, 0),
		 new Vector3(-1.36f, -1.36f, 0)
		};
		// turnTrable snaps this object back to this local position instead of playing the frame
		// animation.
		POSITION_INIT = new Vector3(1.15f, -3.51f, 0);
		// 弁当枠枠を生成
		gWakuData = new GameObject[GameConst.FOOD_BELT_X, GameConst.FOOD_BELT_Y];
		gWakuDataOn = new GameObject[GameConst.FOOD_BELT_X, GameConst.FOOD_BELT_Y];
		gWakuSelect = new GameObject[GameConst.FOOD_BELT_X, GameConst.FOOD_BELT_Y];
		gWakuSelectOn = new GameObject[GameConst.FOOD_BELT_X, GameConst.FOOD_BELT_Y];
		for (int i=0; i<GameConst.FOOD_BELT_X; ++i) {
			for (int j=0; j<GameConst.FOOD_BELT_Y; ++j) {
				gWakuData[i, j] = Instantiate(preWakuData) as GameObject;
				gWakuData[i, j].transform.parent = transform;
				gWakuData[i, j].transform.localPosition = POSITION_WAKU[i,j];
				gWakuData[i, j].GetComponent<Renderer>().sortingOrder = ORDER_NORMAL;
				
				gWakuDataOn[i, j] = Instantiate(preWakuData) as GameObject;
				gWakuDataOn[i, j].transform.parent = transform;
				gWakuDataOn[i, j].transform.localPosition = POSITION_WAKU[i,j];
				// Lit copies use ORDER_ON (611) so they draw just above the plain copies at
				// ORDER_NORMAL (610).
				gWakuDataOn[i, j].GetComponent<Renderer>().sortingOrder = ORDER_ON;

				gWakuSelect[i, j] = Instantiate(preWakuData) as GameObject;
				gWakuSelect[i, j].transform.parent = transform;
				gWakuSelect[i, j].transform.localPosition = POSITION_WAKU[i,j];
				gWakuSelect[i, j].GetComponent<Renderer>().sortingOrder = ORDER_NORMAL;

				gWakuSelectOn[i, j] = Instantiate(preWakuData) as GameObject;
				gWakuSelectOn[i, j].transform.parent = transform;
				gWakuSelectOn[i, j].transform.localPosition = POSITION_WAKU[i,j];
				gWakuSelectOn[i, j].GetComponent<Renderer>().sortingOrder = ORDER_ON;
			}
		}
		// IN frames exist per row only; setWaku shows them only when the cursor is in the last
		// column.
		gWakuIn = new GameObject[GameConst.FOOD_BELT_Y];
		for (int i=0; i<GameConst.FOOD_BELT_Y; ++i) {
			gWakuIn[i] = Instantiate(preWakuData) as GameObject;
			gWakuIn[i].transform.parent = transform;
			gWakuIn[i].transform.localPosition = POSITION_WAKU_IN[i];
			gWakuIn[i].GetComponent<Renderer>().sortingOrder = ORDER_NORMAL;
		}

		// stop and restart both key on this animation name. bAnime and sTime start cleared, so
		// restart does nothing until stop has paused a playing animation.
		ANIME_NAME = "game_waku";
		bAnime = false;
		sTime = 0;
	}
	/** スタート */
	void Start () {

	}
	/** アップデート */
	void Update () {

	}

	///////////////////////////////////////////////////////////////
	/// ゲーム情報処理
	///////////////////////////////////////////////////////////////

	/**
	 * 初期化するとき
	 */
	private void init(MainDataGame d) {
		// Kept for setWaku, which reads the cursor and the selection from data.frame.
		data = d;

		for (int i=0; i<GameConst.FOOD_BELT_X; ++i) {
			for (int j=0; j<GameConst.FOOD_BELT_Y; ++j) {
				// Images are assigned once here; after this only renderer visibility changes. The
				// select sets get the yellow images and the lit cursor set gets IMAGE_BLUE_ON.
				gWakuData[i, j].SendMessage("setImage", blue);
				gWakuDataOn[i, j].SendMessage("setImage", IMAGE_BLUE_ON);
				gWakuSelect[i, j].SendMessage("setImage", IMAGE_YELLOW);
				gWakuSelectOn[i, j].SendMessage("setImage", IMAGE_YELLOW_ON);
			}
		}
		for (int i=0; i<GameConst.FOOD_BELT_Y; ++i) {
			gWakuIn[i].SendMessage("setImage", blue);
		}

		// Every frame starts hidden until the first setWaku.
		clearWaku();
	}
	/**
	 * 回転開始のとき
	 */
	private void turn() {
		// Visibility is fixed before the animation starts, so the frames that animate are those of
		// the current cursor and selection.
		setWaku();
		// 枠回転開始
		CommonFunction.turnAnime(GetComponent<Animation>(), ANIME_NAME);
		for (int i=0; i<GameConst.FOOD_BELT_X; ++i) {
			for (int j=0; j<GameConst.FOOD_BELT_Y; ++j) {
				gWakuDataOn[i, j].SendMessage("turn");
				gWakuSelectOn[i, j].SendMessage("turn");
				// Only the last column gets turnOut, and only the IN frames get turnIn; plain
				// frames in the other columns receive no message here.
				if (i==GameConst.FOOD_BELT_X-1) {
					gWakuData[i, j].SendMessage("turnOut");
					gWakuSelect[i, j].SendMessage("turnOut");
				}
			}
		}
		for (int i=0; i<GameConst.FOOD_BELT_Y; ++i) {
			gWakuIn[i].SendMessage("turnIn");
		}
	}
	/**
	 * 回転開始のとき（回転台）
	 */
	private void turnTrable() {
		setWaku();
		// Unlike turn, no "game_waku" animation is started. The position is reset to POSITION_INIT
		// and the edge frames get the Trable messages, which GameWakuData handles by changing
		// alpha only.
		transform.localPosition = POSITION_INIT;
		for (int i=0; i<GameConst.FOOD_BELT_X; ++i) {
			for (int j=0; j<GameConst.FOOD_BELT_Y; ++j) {
				gWakuDataOn[i, j].SendMessage("turn");
				gWakuSelectOn[i, j].SendMessage("turn");
			}
		}
		for (int i=0; i<GameConst.FOOD_BELT_Y; ++i) {
			gWakuData[GameConst.FOOD_BELT_X-1, i].SendMessage("turnOutTrable");
			gWakuSelect[GameConst.FOOD_BELT_X-1, i].SendMessage("turnOutTrable");
		}
		for (int i=0; i<GameConst.FOOD_BELT_Y; ++i) {
			gWakuIn[i].SendMessage("turnInTrable");
		}
	}
	/**
	 * ストップのとき
	 */
	private void stop() {
		// Only a playing animation is paused. Calling stop again while paused leaves bAnime true
		// and keeps the first saved time.
		if (GetComponent<Animation>().IsPlaying(ANIME_NAME)) {
			bAnime = true;
			sTime = GetComponent<Animation>()[ANIME_NAME].time;
			GetComponent<Animation>().Stop(ANIME_NAME);
		}
		for (int i=0; i<GameConst.FOOD_BELT_X; ++i) {
			for (int j=0; j<GameConst.FOOD_BELT_Y; ++j) {
				gWakuDataOn[i, j].SendMessage("stop");
				gWakuSelectOn[i, j].SendMessage("stop");
				if (i==GameConst.FOOD_BELT_X-1) {
					gWakuData[i, j].SendMessage("stopOut");
					gWakuSelect[i, j].SendMessage("stopOut");
				}
			}
		}
		for (int i=0; i<GameConst.FOOD_BELT_Y; ++i) {
			gWakuIn[i].SendMessage("stopIn");
		}
	}
	/**
	 * リスタートのとき
	 */
	private void restart() {
		// bAnime is cleared before playing, so a second restart without a new stop does not replay
		// from the old time.
		if (bAnime) {
			// 枠回転再開
			bAnime = false;
			GetComponent<Animation>()[ANIME_NAME].time = sTime;
			GetComponent<Animation>().Play(ANIME_NAME);
		}
		// These messages pair with those sent by stop: restart with stop for the lit copies,
		// restartOut with stopOut for the last column, and restartIn with stopIn for the IN
		// frames.
		for (int i=0; i<GameConst.FOOD_BELT_X; ++i) {
			for (int j=0; j<GameConst.FOOD_BELT_Y; ++j) {
				gWakuDataOn[i, j].SendMessage("restart");
				gWakuSelectOn[i, j].SendMessage("restart");
				if (i==GameConst.FOOD_BELT_X-1) {
					gWakuData[i, j].SendMessage("restartOut");
					gWakuSelect[i, j].SendMessage("restartOut");
				}
			}
		}
		for (int i=0; i<GameConst.FOOD_BELT_Y; ++i) {
			gWakuIn[i].SendMessage("restartIn");
		}
	}
	/**
	 * ゲーム終了のとき
	 */
	private void over() {
		// Hides every frame; the sprites stay allocated for the next round.
		clearWaku();
	}

	///////////////////////////////////////////////////////////////
	/// Waku処理
	///////////////////////////////////////////////////////////////

	/**
	 * 処理開始後に枠を表示
	 */
	private void setWaku() {
		// Clearing first means only the frames chosen below stay visible, whatever was shown
		// before.
		clearWaku();
		// In extend mode whole columns are framed: x and sx pick the columns, and every row in
		// them is shown.
		if (data.frame.extend) {
			// 縦方向
			// Waku枠表示
			if (data.frame.select) {
				for (int i=0; i<GameConst.FOOD_BELT_Y; ++i) {
					gWakuSelect[data.frame.sx,i].GetComponent<Renderer>().enabled = true;
					gWakuSelectOn[data.frame.sx,i].GetComponent<Renderer>().enabled = true;
				}
				// When the cursor column equals the selected column, only the yellow frames are
				// shown and the blue ones stay hidden.
				if (data.frame.x != data.frame.sx) {
					for (int i=0; i<GameConst.FOOD_BELT_Y; ++i) {
						gWakuData[data.frame.x,i].GetComponent<Renderer>().enabled = true;
						gWakuDataOn[data.frame.x,i].GetComponent<Renderer>().enabled = true;
					}
				}
			} else {
				for (int i=0; i<GameConst.FOOD_BELT_Y; ++i) {
					gWakuData[data.frame.x,i].GetComponent<Renderer>().enabled = true;
					gWakuDataOn[data.frame.x,i].GetComponent<Renderer>().enabled = true;
				}
			}
			// IN表示
			if (data.frame.x == GameConst.FOOD_BELT_X-1) {
				for (int i=0; i<GameConst.FOOD_BELT_Y; ++i) {
					gWakuIn[i].GetComponent<Renderer>().enabled = true;
				}
			}
		} else {
			// Waku枠表示
			if (data.frame.select) {
				// Cell mode shows one yellow frame at (sx, sy) and, unless the cursor is on that
				// same cell, one blue frame at (x, y).
				gWakuSelect[data.frame.sx,data.frame.sy].GetComponent<Renderer>().enabled = true;
				gWakuSelectOn[data.frame.sx,data.frame.sy].GetComponent<Renderer>().enabled = true;
				if (data.frame.x != data.frame.sx || data.frame.y != data.frame.sy) {
					gWakuData[data.frame.x,data.frame.y].GetComponent<Renderer>().enabled = true;
					gWakuDataOn[data.frame.x,data.frame.y].GetComponent<Renderer>().enabled = true;
				}
			} else {
				gWakuData[data.frame.x,data.frame.y].GetComponent<Renderer>().enabled = true;
				gWakuDataOn[data.frame.x,data.frame.y].GetComponent<Renderer>().enabled = true;
			}
			// IN表示
			if (data.frame.x == GameConst.FOOD_BELT_X-1) {
				// In cell mode only the cursor's row gets its IN frame.
				gWakuIn[data.frame.y].GetComponent<Renderer>().enabled = true;
			}
		}
	}
	/**
	 * 処理開始前に枠を消す
	 */
	private void clearWaku() {
		// Only renderers are disabled; the objects, their positions and their sorting orders are
		// kept.
		for (int i=0; i<GameConst.FOOD_BELT_X; ++i) {
			for (int j=0; j<GameConst.FOOD_BELT_Y; ++j) {
				gWakuData[i, j].GetComponent<Renderer>().enabled = false;
				gWakuDataOn[i, j].GetComponent<Renderer>().enabled = false;
				gWakuSelect[i, j].GetComponent<Renderer>().enabled = false;
				gWakuSelectOn[i, j].GetComponent<Renderer>().enabled = false;
			}
		}
		for (int i=0; i<GameConst.FOOD_BELT_Y; ++i) {
			gWakuIn[i].GetComponent<Renderer>().enabled = false;
		}
	}

}
