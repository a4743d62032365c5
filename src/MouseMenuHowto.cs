using UnityEngine;

public class MouseMenuHowto : MouseAction {
	private MainDataMenu data;
	/// <summary>
	/// Hit areas for the seven how-to entries, one row per entry, stepping down by 0.7. The array
	/// index is the value written to selectHowto.
	/// </summary>
	private CommonRect[] rSelect = new CommonRect[]{
		new CommonRect (0.36f, -1.08f, 2.6f, 0.6f),
		new CommonRect (0.36f, -1.78f, 2.6f, 0.6f),
		new CommonRect (0.36f, -2.48f, 2.6f, 0.6f),
		new CommonRect (0.36f, -3.18f, 2.6f, 0.6f),
		new CommonRect (0.36f, -3.88f, 2.6f, 0.6f),
		new CommonRect (0.36f, -4.58f, 2.6f, 0.6f),
		new CommonRect (0.36f, -5.28f, 2.6f, 0.6f) };
	public MouseMenuHowto(){
	}
	public void setData(CommonData d){
		this.data = d.dataMenu;
		this.setData (d.dataKeyMouse);
	}
	protected override void mouseActionDetail(){
		// mr goes back to MOUSE_NONE only on release, so one press is reported once.
		if (this.mr == MOUSE_NONE && Input.GetMouseButtonDown (MOUSE_RIGHT)) {
			this.mr = MOUSE_PRESS;
		} else if (Input.GetMouseButtonUp (MOUSE_RIGHT)) {
			this.mr = MOUSE_NONE;
		}
	}
	public void mouseMoveSelect(){
		if (this.isMouseControl () == true) {
			return;
		}
		for (int i = 0; i < this.rSelect.Length; i++) {
			// The first matching rect wins, so overlapping areas favour the lower index.
			if (this.rSelect [i].isRect (0.0f, 0.0f, this.pMouse.x, this.pMouse.y) == true) {
				this.data.selectHowto = i;
				break;
			}
		}
	}
	public bool mouseCancel(){
		if (this.isMouseControl () == true) {
			return false;
		}
		// MOUSE_PRESS_AFTER consumes the press so later calls return false until the button is
		// released.
		if (this.mr == MOUSE_PRESS) {
			this.mr = MOUSE_PRESS_AFTER;
			return true;
		} else {
			return false;
		}
	}
}
