/*
 * Keyboard control for the stop menu: only up, down, OK and cancel are enabled, at a 0.25 s
 * interval. moveSelect steps game.selectStop between STOP_REGAME and STOP_REMENU.
 */
using UnityEngine;

//////////////////////////
// キーボード入力処理
// 回転停止：選択
//////////////////////////
public class KeyGameStop : KeyAction {

	// ゲーム情報
	private	MainDataGame				game;

	// キーインターバル時間
	private const float					KEY_INTERVAL = 0.25f;

	/**
	 * データ設定
	 */
	public void setData(CommonData d) {
		KeyUseData k = new KeyUseData();
		k.interval = KEY_INTERVAL;
		k.bVertical = true;
		k.bOK = true;
		k.bCancel = true;
		setData(d.dataKeyMouse, k);
		game = d.dataGame;
	}
	/**
	 * 選択方向移動（上下）
	 */
	protected override void moveSelect(bool loop, int direction) {
		switch (direction) {
		case MOVE_UP:
		{
			if (game.selectStop == GameConst.STOP_REGAME) {
				if (loop) {
					game.selectStop = GameConst.STOP_REMENU;
				}
			} else {
				// Steps by one, so the options between STOP_REGAME and STOP_REMENU must be
				// consecutive values.
				game.selectStop--;
			}
		}
		break;
		case MOVE_DOWN:
		{
			if (game.selectStop == GameConst.STOP_REMENU) {
				if (loop) {
					game.selectStop = GameConst.STOP_REGAME;
				}
			} else {
				game.selectStop++;
			}
		}
		break;
		}
	}
}
