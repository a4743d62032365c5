/*
 * Keyboard handler for the game-end confirmation; it enables only the OK key before handing the
 * settings to KeyAction.
 */
using UnityEngine;

//////////////////////////
// キーボード入力処理
// ゲーム終了：確認
//////////////////////////
public class KeyGameEnd : KeyAction {

	/**
	 * データ設定
	 */
	public void setData(KeyMouseData d) {
		KeyUseData k = new KeyUseData();
		k.bOK = true;
		setData(d, k);
	}

}
