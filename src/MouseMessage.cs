/*
 * Tracks the OK button of a message box: mouseActionDetail sets overOK from the cursor position
 * and arms ml on a left press over it, and mouseOK reports that press once.
 */
using UnityEngine;

public class MouseMessage : MouseAction {

	CommonData data;

	CommonRect rect_ok = new CommonRect(3.5f			, -3.45f,
										1f				, 0.35f);

	public MouseMessage() {
	}

	public void setData(CommonData d) {
		data		= d;
		setData(d.dataKeyMouse);
	}

	protected override void mouseActionDetail() {
		if (rect_ok.isRect(0,0,pMouse.x,pMouse.y)) {
			data.overOK = true;
		}
		else {
			data.overOK = false;
		}
		if (data.overOK) {
			if (ml == MOUSE_NONE && Input.GetMouseButtonDown(MOUSE_LEFT)) {
				ml = MOUSE_PRESS;
			}
			else if (Input.GetMouseButtonUp(MOUSE_LEFT)) {
				ml = MOUSE_NONE;
			}
		}
	}

	public bool mouseOK() {
		if (isMouseControl()) {
			return false;
		}
		if (ml == MOUSE_PRESS) {
			// Moving to PRESS_AFTER makes mouseOK return true only once per press; ml goes back to
			// NONE only on a release while over OK.
			ml = MOUSE_PRESS_AFTER;
			return true;
		}
		return false;
	}
}
