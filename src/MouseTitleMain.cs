using UnityEngine;

public class MouseTitleMain : MouseAction {
	public MouseTitleMain(){
	}
	/// <summary>
	/// Left click anywhere counts as confirm. No hit area is checked.
	/// </summary>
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
		// Reports each press only once. ml stays MOUSE_PRESS_AFTER until the button is released.
		if (this.ml == MOUSE_PRESS) {
			this.ml = MOUSE_PRESS_AFTER;
			return true;
		} else {
			return false;
		}
	}
}
