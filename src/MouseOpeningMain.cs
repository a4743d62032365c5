/*
 * Left-click confirm for the opening. mouseActionDetail tracks the left button anywhere on screen,
 * and mouseOK returns true once per press unless isMouseControl is true. OpeningManager uses it to
 * skip ahead.
 */
using UnityEngine;

public class MouseOpeningMain : MouseAction {
	public MouseOpeningMain(){
	}
	public void setData(CommonData d){
		this.setData (d.dataKeyMouse);
	}
	protected override void mouseActionDetail(){
		if (this.ml == MOUSE_NONE && Input.GetMouseButtonDown (MOUSE_LEFT)) {
			this.ml = MOUSE_PRESS;
		} else if (Input.GetMouseButtonUp (MOUSE_LEFT)) {
			this.ml = MOUSE_NONE;
		}
	}
	public bool mouseOK(){
		if (this.isMouseControl () == true) {
			return false;
		}
		// true once per press. The press is then marked consumed.
		if (this.ml == MOUSE_PRESS) {
			this.ml = MOUSE_PRESS_AFTER;
			return true;
		} else {
			return false;
		}
	}
}
