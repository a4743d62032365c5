/*
 * Mouse input for the main menu. Five rectangles map the pointer to selectMain in the shared
 * MainDataMenu, and a left press is tracked only while the pointer is over one of them.
 * mouseActionDetail updates ml, and mouseOK reads and consumes it. Both mouseMoveSelect and
 * mouseOK do nothing while isMouseControl returns true.
 */
using UnityEngine;

public class MouseMenuMain : MouseAction {
	private MainDataMenu data;
	/// <summary>
	/// Each rect sits 0.15 right of and 0.95 below the one before it. A pointer in rect i sets
	/// selectMain to i.
	/// </summary>
	private CommonRect[] rSelect = new CommonRect[]{
		new CommonRect (0.4f, -1.2f, 2.83f, 0.81f),
		new CommonRect (0.55f, -2.15f, 2.83f, 0.81f),
		new CommonRect (0.7f, -3.1f, 2.83f, 0.81f),
		new CommonRect (0.85f, -4.05f, 2.83f, 0.81f),
		new CommonRect (1.0f, -5.0f, 2.83f, 0.81f) };
	public MouseMenuMain(){
	}
	public void setData(CommonData d){
		this.data = d.dataMenu;
		this.setData (d.dataKeyMouse);
	}
	protected override void mouseActionDetail(){
		// Outside every rect, ml is left as it is, including on a release.
		if (this.isLeftClick () == true) {
			if (this.ml == MOUSE_NONE && Input.GetMouseButtonDown (MOUSE_LEFT)) {
				this.ml = MOUSE_PRESS;
			} else if (Input.GetMouseButtonUp (MOUSE_LEFT)) {
				this.ml = MOUSE_NONE;
			}
		}
	}
	private bool isLeftClick(){
		if (this.isMouseControl () == true) {
			return false;
		}
		for (int i = 0; i < this.rSelect.Length; i++) {
			if (this.rSelect [i].isRect (0.0f, 0.0f, this.pMouse.x, this.pMouse.y) == true) {
				return true;
			}
		}
		return false;
	}
	public void mouseMoveSelect(){
		if (this.isMouseControl () == true) {
			return;
		}
		// The first rect that contains the pointer decides the selection. When none does,
		// selectMain keeps its value.
		for (int i = 0; i < this.rSelect.Length; i++) {
			if (this.rSelect [i].isRect (0.0f, 0.0f, this.pMouse.x, this.pMouse.y) == true) {
				this.data.selectMain = i;
				break;
			}
		}
	}

	public bool mouseOK(){
		if (this.isMouseControl () == true) {
			return false;
		}
		// Returns true once per press. ml stays MOUSE_PRESS_AFTER until mouseActionDetail sees
		// the button released.
		if (this.ml == MOUSE_PRESS) {
			this.ml = MOUSE_PRESS_AFTER;
			return true;
		} else {
			return false;
		}
	}
}
