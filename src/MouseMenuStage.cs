/*
 * Mouse input for stage selection. Ten rectangles sit in two columns of five, and the index of the
 * one under the pointer becomes selectStage in the shared MainDataMenu. mouseActionDetail tracks
 * the left button only over a rect and the right button anywhere. mouseOK and mouseCancel each
 * report a press once, then mark it consumed until release. Every public check returns false, or
 * does nothing, while isMouseControl is true.
 */
using UnityEngine;

public class MouseMenuStage : MouseAction {
	private MainDataMenu data;
	/// <summary>
	/// Indexes 0-4 are the left column (x 0.41) from top to bottom, and 5-9 are the right column (x
	/// 1.71). Rows step 0.94 downward.
	/// </summary>
	private CommonRect[] rSelect = new CommonRect[]{
		new CommonRect (0.41f, -1.18f, 1.2f, 0.9f),
		new CommonRect (0.41f, -2.12f, 1.2f, 0.9f),
		new CommonRect (0.41f, -3.06f, 1.2f, 0.9f),
		new CommonRect (0.41f, -4.0f, 1.2f, 0.9f),
		new CommonRect (0.41f, -4.94f, 1.2f, 0.9f),
		new CommonRect (1.71f, -1.18f, 1.2f, 0.9f),
		new CommonRect (1.71f, -2.12f, 1.2f, 0.9f),
		new CommonRect (1.71f, -3.06f, 1.2f, 0.9f),
		new CommonRect (1.71f, -4.0f, 1.2f, 0.9f), 
		new CommonRect (1.71f, -4.94f, 1.2f, 0.9f) };
	public MouseMenuStage(){
	}
	public void setData(CommonData d){
		this.data = d.dataMenu;
		this.setData (d.dataKeyMouse);
	}
	protected override void mouseActionDetail(){
		// A left press or release is seen only over a stage rect, so a click beside the grid never
		// sets ml.
		if (this.isLeftClick () == true) {
			if (this.ml == MOUSE_NONE && Input.GetMouseButtonDown (MOUSE_LEFT)) {
				this.ml = MOUSE_PRESS;
			} else if (Input.GetMouseButtonUp (MOUSE_LEFT)) {
				this.ml = MOUSE_NONE;
			}
		}
		// The right button is tracked wherever the pointer is, so cancel does not depend on the
		// grid.
		if (this.mr == MOUSE_NONE && Input.GetMouseButtonDown (MOUSE_RIGHT)) {
			this.mr = MOUSE_PRESS;
		} else if (Input.GetMouseButtonUp (MOUSE_RIGHT)) {
			this.mr = MOUSE_NONE;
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
		// Example: a pointer in the second rect of the right column sets selectStage to 6.
		for (int i = 0; i < this.rSelect.Length; i++) {
			if (this.rSelect [i].isRect (0.0f, 0.0f, this.pMouse.x, this.pMouse.y) == true) {
				this.data.selectStage = i;
				break;
			}
		}
	}
	public bool mouseOK(){
		if (this.isMouseControl () == true) {
			return false;
		}
		// ml moves to MOUSE_PRESS_AFTER so the same press is not read twice.
		if (this.ml == MOUSE_PRESS) {
			this.ml = MOUSE_PRESS_AFTER;
			return true;
		} else {
			return false;
		}
	}
	public bool mouseCancel(){
		if (this.isMouseControl () == true) {
			return false;
		}
		// mr moves to MOUSE_PRESS_AFTER so the same press is not read twice.
		if (this.mr == MOUSE_PRESS) {
			this.mr = MOUSE_PRESS_AFTER;
			return true;
		} else {
			return false;
		}
	}
}
