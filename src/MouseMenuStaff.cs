/*
 * Right-button cancel for a menu screen. mouseActionDetail sets mr on a press and clears it on
 * release, and mouseCancel returns true once per press unless isMouseControl is true.
 */
using UnityEngine;

public class MouseMenuStaff : MouseAction {
	public MouseMenuStaff(){
	}
	public void setData(CommonData d){
		this.setData (d.dataKeyMouse);
	}
	protected override void mouseActionDetail(){
		if (this.mr == MOUSE_NONE && Input.GetMouseButtonDown (MOUSE_RIGHT)) {
			this.mr = MOUSE_PRESS;
		} else if (Input.GetMouseButtonUp (MOUSE_RIGHT)) {
			this.mr = MOUSE_NONE;
		}
	}
	public bool mouseCancel(){
		if (this.isMouseControl () == true) {
			return false;
		}
		if (this.mr == MOUSE_PRESS) {
			this.mr = MOUSE_PRESS_AFTER;
			return true;
		} else {
			return false;
		}
	}
}
