using UnityEngine;

public class MouseMenuStage : MouseAction {
	private MainDataMenu data;
	/// <summary>
	/// Two columns of five stage buttons, at x 0.41 and x 1.71. Indices 0-4 are the left column and
	/// 5-9 the right one, matching selectStage.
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
		// A left press is only recorded over a stage button. The right button cancels from
		// anywhere on screen.
		if (this.isLeftClick () == true) {
			if (this.ml == 0 && Input.GetMouseButtonDown (0)) {
				this.ml = 1;
			} else if (Input.GetMouseButtonUp (0)) {
				this.ml = 0;
			}
		}
		if (this.mr == 0 && Input.GetMouseButtonDown (1)) {
			this.mr = 1;
		} else if (Input.GetMouseButtonUp (1)) {
			this.mr = 0;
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
		// ml moves to 2 so the same press is not read twice.
		if (this.ml == 1) {
			this.ml = 2;
			return true;
		} else {
			return false;
		}
	}
	public bool mouseCancel(){
		if (this.isMouseControl () == true) {
			return false;
		}
		// mr moves to 2 so the same press is not read twice.
		if (this.mr == 1) {
			this.mr = 2;
			return true;
		} else {
			return false;
		}
	}
}
