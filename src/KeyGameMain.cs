/*
 * Keyboard control during play. setData enables the arrows, OK, cancel, space and the left and
 * right group keys, and moveSelect moves the cursor stored in game.frame. keyShiftFood turns OK
 * and cancel presses into select, swap or cancel actions on game.belt, then tells the food and
 * frame objects to redraw and plays a sound. setGameFood, setGameWaku and setAudio must be called
 * before keyShiftFood. The speed methods map the group keys to the two speeds and change the key
 * repeat interval.
 */
using UnityEngine;

//////////////////////////
// キーボード入力処理
// ゲーム開始
//////////////////////////
public class KeyGameMain : KeyAction {

	// ゲーム情報
	private	MainDataGame				game;
	// 弁当画像オブジェクト
	private GameObject					gFood;
	// 枠オブジェクト
	private GameObject					gWaku;

	// キーインターバル時間
	private const float					KEY_INTERVAL = 0.2f;

	// 弁当切り替え時の弁当保管場所確保変数
	private int							wFood;

	// オーディオ制御
	private		AudioSource				audio;

	/**
	 * データ設定
	 */
	public void setData(CommonData d) {
		KeyUseData k = new KeyUseData();
		k.interval = KEY_INTERVAL;
		k.bHorizontal = true;
		k.bVertical = true;
		k.bOK = true;
		k.bCancel = true;
		k.bSpace = true;
		k.bGroupLeft = true;
		k.bGroupRight = true;
		setData(d.dataKeyMouse, k);
		game = d.dataGame;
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
	 * 選択方向移動（上下左右）
	 */
	protected override void moveSelect(bool loop, int direction) {
		// Moves the cursor one cell. At an edge it wraps to the opposite edge when loop is true
		// and otherwise stays put; for example x == 0 with MOVE_LEFT becomes FOOD_BELT_X-1 only
		// when loop is true.
		switch (direction) {
		case MOVE_UP:
		{
			if (game.frame.y == 0) {
				if (loop) {
					game.frame.y = GameConst.FOOD_BELT_Y-1;
				}
			} else {
				game.frame.y--;
			}
		}
		break;
		case MOVE_DOWN:
		{
			if (game.frame.y == GameConst.FOOD_BELT_Y-1) {
				if (loop) {
					game.frame.y = 0;
				}
			} else {
				game.frame.y++;
			}
		}
		break;
		case MOVE_LEFT:
		{
			if (game.frame.x == 0) {
				if (loop) {
					game.frame.x = GameConst.FOOD_BELT_X-1;
				}
			} else {
				game.frame.x--;
			}
		}
		break;
		case MOVE_RIGHT:
		{
			if (game.frame.x == GameConst.FOOD_BELT_X-1) {
				if (loop) {
					game.frame.x = 0;
				}
			} else {
				game.frame.x++;
			}
		}
		break;
		}
	}
	/**
	 * 弁当位置変更
	 */
	public void keyShiftFood(AudioClip[] sound) {
		wFood = 0;
		// PUSH is turned into PUSH_AFTER at once so one key press acts only once.
		if (data.key[KEY_OK] == CONST_KEY_PUSH) {
			data.key[KEY_OK] = CONST_KEY_PUSH_AFTER;
			if (game.frame.select) {
				// Column mode swaps all GameConst.FOOD_BELT_Y rows between columns x and sx.
				if (game.frame.extend) {
					// 入れ替え
					for (int i=0; i<GameConst.FOOD_BELT_Y; ++i) {
						// For example, x = 2 and sx = 5 swaps belt[2,i] and belt[5,i] for every
						// row. If x equals sx nothing moves, but the change sound still plays.
						wFood = game.belt[game.frame.x, i];
						game.belt[game.frame.x, i] = game.belt[game.frame.sx, i];
						game.belt[game.frame.sx, i] = wFood;
					}
				} else {
					// 入れ替え
					wFood = game.belt[game.frame.x, game.frame.y];
					game.belt[game.frame.x, game.frame.y] = game.belt[game.frame.sx, game.frame.sy];
					game.belt[game.frame.sx, game.frame.sy] = wFood;
				}
				// After a swap the selection is cleared before setWaku, so only the cursor frame
				// is drawn.
				gFood.SendMessage("changeFood");
				game.frame.clearSelect();
				gWaku.SendMessage("setWaku");
				audio.PlayOneShot(sound[GameConst.SE_GAME_CHANGE]);
			} else {
				// With nothing selected, OK marks the current cursor as the selection through
				// setSelect.
				game.frame.setSelect();
				gWaku.SendMessage("setWaku");
				audio.PlayOneShot(sound[GameConst.SE_GAME_SELECT]);
			}
		} else if (data.key[KEY_CANCEL] == CONST_KEY_PUSH) {
			// Cancel is checked only when OK was not pushed in the same call. It clears a
			// selection, or calls changeSelect when there is none.
			data.key[KEY_CANCEL] = CONST_KEY_PUSH_AFTER;
			if (game.frame.select) {
				game.frame.clearSelect();
				gWaku.SendMessage("setWaku");
				audio.PlayOneShot(sound[GameConst.SE_GAME_CANCEL]);
			} else {
				game.frame.changeSelect();
				gWaku.SendMessage("setWaku");
				audio.PlayOneShot(sound[GameConst.SE_GAME_FRAME_CHANGE]);
			}
		}
	}

	/**
	 * ゲームスピード：（通常）ボタン
	 */
	public bool keySpeedNormal() {
		// 通常が選択されている場合
		if (game.selectSpeed == GameConst.GUIDE_SPEED_NORMAL) {
			// Returns false while normal speed is already chosen, so the left group key only acts
			// when switching away from accel.
			return false;
		}
		// ボタン処理
		return keyGroupLeft();
	}
	/**
	 * ゲームスピード：加速ボタン
	 */
	public bool keySpeedAccel() {
		// 加速が選択されている場合
		if (game.selectSpeed == GameConst.GUIDE_SPEED_ACCEL) {
			return false;
		}
		// ボタン処理
		return keyGroupRight();
	}

	/**
	 * ゲームスピード：（通常）初期化
	 */
	public void setSpeedNormal() {
		setInterval(KEY_INTERVAL);
	}
	/**
	 * ゲームスピード：加速初期化
	 */
	public void setSpeedAccel() {
		// Accel uses a longer key interval (0.35 s) than normal (KEY_INTERVAL, 0.2 s).
		setInterval(0.35f);
	}
}
