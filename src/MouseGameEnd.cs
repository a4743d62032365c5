using UnityEngine;

//////////////////////////
// マウス入力処理
// ゲーム終了：確認
//////////////////////////
public class MouseGameEnd : MouseAction {

	/**
	 * データ設定
	 */
	public void setData(CommonData d) {
		// Only input data is needed; the end confirmation reads no game state.
		setData(d.dataKeyMouse);
	}

	/**
	 * マウスによるアクション判定
	 */
	override protected void mouseActionDetail() {
		// A press registers only from the released state, so holding the button does not repeat;
		// release always resets.
		if (ml == MOUSE_NONE && Input.GetMouseButtonDown(MOUSE_LEFT)) {
			ml = MOUSE_PRESS;
		} else if (Input.GetMouseButtonUp(MOUSE_LEFT)) {
			ml = MOUSE_NONE;
		}
	}
	
	/**
	 * OKボタンフラグ
	 * 入力チェック済みのフラグを返す
	 * @return フラグ
	 * 			true：ボタンを押した
	 * 			false：ボタン未押下
	 */
	public bool mouseOK() {
		// Ignored while isMouseControl is true.
		if (isMouseControl()) {
			return false;
		}
		if (ml == MOUSE_PRESS) {
			// Moved to MOUSE_PRESS_AFTER so a single press is consumed once.
			ml = MOUSE_PRESS_AFTER;
			return true;
		}
		return false;
	}
}
