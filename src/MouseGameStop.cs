/*
 * Mouse control for the stop menu. The three rectangles in rect_select stand for the options; a
 * left press counts only over one of them, while a right press counts anywhere. mouseMoveSelect
 * sets data.selectStop to the hovered index, and mouseOK and mouseCancel each consume one press.
 */
using UnityEngine;

//////////////////////////
// マウス入力処理
// 回転停止：選択
//////////////////////////
public class MouseGameStop : MouseAction {

	// ゲーム情報
	private	MainDataGame				data;

	// 選択肢
	CommonRect[]						rect_select = {new CommonRect(0.80f, -1.50f, 2.83f, 0.81f),
												  	new CommonRect(0.80f, -2.70f, 2.83f, 0.81f),
													new CommonRect(0.80f, -3.90f, 2.83f, 0.81f)};

	/**
	 * データ設定
	 */
	public void setData(CommonData d) {
		data = d.dataGame;
		setData(d.dataKeyMouse);
	}

	/**
	 * マウスによるアクション判定
	 */
	override protected void mouseActionDetail() {
		// A left press is recorded only while the pointer is over an option, so clicking empty
		// space never confirms.
		if (isLeftClick()) {
			if (ml == MOUSE_NONE && Input.GetMouseButtonDown(MOUSE_LEFT)) {
				ml = MOUSE_PRESS;
			} else if (Input.GetMouseButtonUp(MOUSE_LEFT)) {
				ml = MOUSE_NONE;
			}
		}
		if (mr == MOUSE_NONE && Input.GetMouseButtonDown(MOUSE_RIGHT)) {
			mr = MOUSE_PRESS;
		} else if (Input.GetMouseButtonUp(MOUSE_RIGHT)) {
			mr = MOUSE_NONE;
		}
	}
	/**
	 * 左クリック有効じゃないときの判定
	 */
	private bool isLeftClick() {
		for (int i=0; i<rect_select.Length; ++i) {
			if (rect_select[i].isRect(0, 0, pMouse.x, pMouse.y)) {
				return true;
			}
		}
		return false;
	}

	/**
	 * 選択マス目座標判定
	 */
	public void mouseMoveSelect() {
		if (isMouseControl()) {
			return;
		}

		// There is no break, so if rectangles overlapped the highest index would win. When none is
		// hovered, selectStop keeps its value.
		for (int i=0; i<rect_select.Length; ++i) {
			if (rect_select[i].isRect(0, 0, pMouse.x, pMouse.y)) {
				data.selectStop = i;
			}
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
		if (isMouseControl()) {
			return false;
		}
		if (ml == MOUSE_PRESS) {
			// Returns true once per press; later calls return false until ml becomes MOUSE_PRESS
			// again.
			ml = MOUSE_PRESS_AFTER;
			return true;
		}
		return false;
	}
	/**
	 * Cancelボタンフラグ
	 * 入力チェック済みのフラグを返す
	 * @return フラグ
	 * 			true：ボタンを押した
	 * 			false：ボタン未押下
	 */
	public bool mouseCancel() {
		if (isMouseControl()) {
			return false;
		}
		if (mr == MOUSE_PRESS) {
			// mr is moved on the same way, so one right press cancels once.
			mr = MOUSE_PRESS_AFTER;
			return true;
		}
		return false;
	}

}
