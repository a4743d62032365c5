/*
 * Mouse control during play. mouseAction runs the base mouse handling and, if the pointer is
 * inside rScreen, records hover flags in data and press states in ml and mr. These cover the start
 * button, the two speed buttons and the belt cells. The caller then reads those states through
 * mouseMoveFrame, mouseShiftFood, mouseStop and the speed methods, each of which consumes a press
 * so it acts once. Belt cells are hit-tested from formulas offset by move, which both mouseAction
 * and mouseMoveFrame take.
 */
using UnityEngine;

//////////////////////////
// マウス入力処理
// ゲーム開始
//////////////////////////
public class MouseGameMain : MouseAction {

	// ゲーム情報
	private	MainDataGame				data;
	// 弁当画像オブジェクト
	private GameObject					gFood;
	// 枠オブジェクト
	private GameObject					gWaku;
	// 枠使用範囲
	private	CommonRect					rect_waku					= new CommonRect( 0.00f, -0.18f, 0.64f, 0.37f);
	/// <summary>
	/// Used for row 0 only. Its last value is 0.50 instead of 0.37, and the hit tests raise its y
	/// offset by 0.13.
	/// </summary>
	private	CommonRect					rect_waku0					= new CommonRect( 0.00f, -0.18f, 0.64f, 0.50f);
	// ゲームスタートボタン
	private CommonRect					rect_guide					= new CommonRect( 6.60f, -1.98f, 1.36f, 1.03f);
	// ゲームスピードボタン（通常）
	private CommonRect					rect_speed_normal			= new CommonRect( 5.97f, -2.11f, 0.60f, 0.60f);
	// ゲームスピードボタン（加速）
	private CommonRect					rect_speed_accel			= new CommonRect( 5.97f, -1.49f, 0.60f, 0.60f);
	// ゲームスピードボタン（通常）プレス
	private const int					MOUSE_PRESS_SPEED_NORMAL	= 21;
	// ゲームスピードボタン（加速）プレス
	private const int					MOUSE_PRESS_SPEED_ACCEL		= 22;
	// ゲームスタートボタンプレス
	private const int					MOUSE_PRESS_GUIDE			= 11;

	// 弁当切り替え時の弁当保管場所確保変数
	private int							wFood;

	// オーディオ制御
	private		AudioSource				audio;

	/**
	 * データ設定
	 */
	public void setData(CommonData d) {
		data = d.dataGame;
		setData(d.dataKeyMouse);
	}
	/**
	 * 弁当画像オブジェクト設定
	 */
	public void setGameFood(GameObject g) {
		gFood = g;
	}
	/**
	 * 枠オブジェクト設定
	 */
	public void setGameWaku(GameObject g) {
		gWaku = g;
	}
	/**
	 * オーディオオブジェクト設定
	 */
	public void setAudio(AudioSource a) {
		audio = a;
	}
	
	/**
	 * マウスによるアクション判定
	 */
	public void mouseAction(float move) {

		// キー処理
		mouseAction();

		// 有効範囲内の判定
		if (!rScreen.isRect(0, 0, pMouse.x, pMouse.y)) {
			// Outside rScreen no hover or press state is updated, so the earlier flags are left as
			// they were.
			return;
		}

		mouseActionDetail(move);
	}
	private void mouseActionDetail(float move) {

		// キー処理判定
		if (rect_guide.isRect(0, 0, pMouse.x, pMouse.y)) {
			// Hover flags are recomputed on every call and then decide which button a left press
			// belongs to.
			data.overGuide = true;
		} else {
			data.overGuide = false;
		}
		// ゲームスピードボタン（通常）
		if (data.selectSpeed == GameConst.GUIDE_SPEED_ACCEL && rect_speed_normal.isRect(0, 0, pMouse.x, pMouse.y)) {
			// The normal button counts only while accel is selected, and the accel button only
			// while normal is selected, so only the button that can switch speed responds.
			data.overSpeedNormal = true;
		} else {
			data.overSpeedNormal = false;
		}
		// ゲームスピードボタン（加速）
		if (data.selectSpeed == GameConst.GUIDE_SPEED_NORMAL && rect_speed_accel.isRect(0, 0, pMouse.x, pMouse.y)) {
			data.overSpeedAccel = true;
		} else {
			data.overSpeedAccel = false;
		}
		// Priority is the start button, then normal speed, then accel speed, then the belt; a
		// press over a button never reaches the cell logic.
		if (data.overGuide) {
			// マウスを左ボタンを押下（STOP処理）
			if (ml == MOUSE_NONE && Input.GetMouseButtonDown(MOUSE_LEFT)) {
				ml = MOUSE_PRESS_GUIDE;
			} else if (Input.GetMouseButtonUp(MOUSE_LEFT)) {
				ml = MOUSE_NONE;
			}
		} else if (data.overSpeedNormal) {
			if (ml == MOUSE_NONE && Input.GetMouseButtonDown(MOUSE_LEFT)) {
				ml = MOUSE_PRESS_SPEED_NORMAL;
			} else if (Input.GetMouseButtonUp(MOUSE_LEFT)) {
				ml = MOUSE_NONE;
			}
		} else if (data.overSpeedAccel) {
			if (ml == MOUSE_NONE && Input.GetMouseButtonDown(MOUSE_LEFT)) {
				ml = MOUSE_PRESS_SPEED_ACCEL;
			} else if (Input.GetMouseButtonUp(MOUSE_LEFT)) {
				ml = MOUSE_NONE;
			}
		} else {
			// A left press on the belt is recorded only over a cell, while the right press below
			// is recorded anywhere else on screen.
			if (isLeftClick(move)) {
				// マウスを左ボタンを押下（SELECT処理）
				if (ml == MOUSE_NONE && Input.GetMouseButtonDown(MOUSE_LEFT)) {
					ml = MOUSE_PRESS;
				} else if (Input.GetMouseButtonUp(MOUSE_LEFT)) {
					ml = MOUSE_NONE;
				}
			}
			// マウスを右ボタンを押下（SELECT処理）
			if (mr == MOUSE_NONE && Input.GetMouseButtonDown(MOUSE_RIGHT)) {
				mr = MOUSE_PRESS;
			} else if (Input.GetMouseButtonUp(MOUSE_RIGHT)) {
				mr = MOUSE_NONE;
			}
		}
	}
	/**
	 * 左クリック有効じゃないときの判定
	 */
	private bool isLeftClick(float move) {
		// Scans from the last row and column down to 0 and stops at the first hit. Cell (x, y) is
		// tested at x offset move + 1.24 - 0.18y + 0.64x - 0.08 and y offset -3.29 - 0.34y, plus
		// 0.13 on row 0. For example, with move 0, cell (1, 2) is at 1.44, -3.97. The 0.64, -0.18
		// and -0.34 steps match GameWaku's frame grid.
		for (int y=(GameConst.FOOD_BELT_Y-1); y>=0; y--) {
			for (int x=(GameConst.FOOD_BELT_X-1); x>=0; x--) {
				if (y == 0) {
					if (rect_waku0.isRect(move + 1.24f - 0.18f * y + 0.64f * x - 0.08f, 
					                      -3.29f - 0.34f * y + 0.13f,  pMouse.x, pMouse.y)) {
						return true;
					}
				} else {
					if (rect_waku.isRect(move + 1.24f - 0.18f * y + 0.64f * x - 0.08f, 
					                     -3.29f - 0.34f * y,  pMouse.x, pMouse.y)) {
						return true;
					}
				}
			}
		}
		return false;
	}

	/**
	 * 選択マス目座標判定
	 */
	public void mouseMoveFrame(float move) {
		// Leaves the cursor unchanged while isMouseControl is true, or when no cell is under the
		// pointer.
		if (isMouseControl()) {
			return;
		}

		// Uses the same scan order and offsets as isLeftClick, so the cell that takes the click is
		// the cell that becomes the cursor.
		for (int y=(GameConst.FOOD_BELT_Y-1); y>=0; y--) {
			for (int x=(GameConst.FOOD_BELT_X-1); x>=0; x--) {
				if (y == 0) {
					if (rect_waku0.isRect(move + 1.24f - 0.18f * y + 0.64f * x - 0.08f, 
					                      -3.29f - 0.34f * y + 0.13f,  pMouse.x, pMouse.y)) {
						data.frame.x = x;
						data.frame.y = y;
						return;
					}
				} else {
					if (rect_waku.isRect(move + 1.24f - 0.18f * y + 0.64f * x - 0.08f, 
					                     -3.29f - 0.34f * y,  pMouse.x, pMouse.y)) {
						data.frame.x = x;
						data.frame.y = y;
						return;
					}
				}
			}
		}
	}

	/**
	 * 弁当位置変更
	 */
	public void mouseShiftFood(AudioClip[] sound) {
		wFood = 0;
		if (isMouseControl()) {
			return;
		}
		if (ml == MOUSE_PRESS) {
			// Moved to MOUSE_PRESS_AFTER so one click triggers one select or swap.
			ml = MOUSE_PRESS_AFTER;
			if (data.frame.select) {
				// Same swap as KeyGameMain.keyShiftFood: extend swaps whole columns x and sx,
				// otherwise it swaps cells (x, y) and (sx, sy).
				if (data.frame.extend) {
					// 入れ替え
					for (int i=0; i<GameConst.FOOD_BELT_Y; ++i) {
						wFood = data.belt[data.frame.x, i];
						data.belt[data.frame.x, i] = data.belt[data.frame.sx, i];
						data.belt[data.frame.sx, i] = wFood;
					}
				} else {
					// 入れ替え
					wFood = data.belt[data.frame.x, data.frame.y];
					data.belt[data.frame.x, data.frame.y] = data.belt[data.frame.sx, data.frame.sy];
					data.belt[data.frame.sx, data.frame.sy] = wFood;
				}
				gFood.SendMessage("changeFood");
				data.frame.clearSelect();
				gWaku.SendMessage("setWaku");
				audio.PlayOneShot(sound[GameConst.SE_GAME_CHANGE]);
			} else {
				data.frame.setSelect();
				gWaku.SendMessage("setWaku");
				audio.PlayOneShot(sound[GameConst.SE_GAME_SELECT]);
			}
		} else if (mr == MOUSE_PRESS) {
			// A right press cancels a selection, or calls changeSelect when there is none.
			mr = MOUSE_PRESS_AFTER;
			if (data.frame.select) {
				data.frame.clearSelect();
				gWaku.SendMessage("setWaku");
				audio.PlayOneShot(sound[GameConst.SE_GAME_CANCEL]);
			} else {
				data.frame.changeSelect();
				gWaku.SendMessage("setWaku");
				audio.PlayOneShot(sound[GameConst.SE_GAME_FRAME_CHANGE]);
			}
		}
	}

	/**
	 * ゲームスタートボタンフラグ
	 * 入力チェック済みのフラグを返す
	 * @return フラグ
	 * 			true：ボタンを押した
	 * 			false：ボタン未押下
	 */
	public bool mouseStop() {
		if (isMouseControl()) {
			return false;
		}
		// Consumes a press that began over the start button; setting ml to MOUSE_PRESS_AFTER makes
		// later calls return false for that same press.
		if (ml == MOUSE_PRESS_GUIDE) {
			ml = MOUSE_PRESS_AFTER;
			return true;
		}
		return false;
	}
	/**
	 * ゲームスピード：（通常）ボタンフラグ
	 */
	public bool mouseSpeedNormal() {
		if (isMouseControl()) {
			return false;
		}
		if (ml == MOUSE_PRESS_SPEED_NORMAL) {
			// Reset to MOUSE_NONE rather than MOUSE_PRESS_AFTER, and the hover flag is cleared,
			// since the button is hidden after switching speed.
			ml = MOUSE_NONE;
			data.overSpeedNormal = false;
			return true;
		}
		return false;
	}
	/**
	 * ゲームスピード：加速ボタンフラグ
	 */
	public bool mouseSpeedAccel() {
		if (isMouseControl()) {
			return false;
		}
		if (ml == MOUSE_PRESS_SPEED_ACCEL) {
			ml = MOUSE_NONE;
			data.overSpeedAccel = false;
			return true;
		}
		return false;
	}
}
