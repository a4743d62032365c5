using UnityEngine;

/// <summary>
/// Handles only the right-button cancel. It has no hit areas and no left-click handling.
/// </summary>
public class MouseMenuStaff : MouseAction {
	public MouseMenuStaff(){
	}
	public void setData(CommonData d){
		this.setData (d.dataKeyMouse);
	}
	protected override void mouseActionDetail(){
		// mr is 1 on a fresh press, 2 once consumed, and back to 0 on release.
		if (this.mr == 0 && Input.GetMouseButtonDown (1)) {
			this.mr = 1;
		} else if (Input.GetMouseButtonUp (1)) {
			this.mr = 0;
		}
	}
	public bool mouseCancel(){
		if (this.isMouseControl () == true) {
			return false;
		}
		if (this.mr == 1) {
			this.mr = 2;
			return true;
		} else {
			return false;
		}
	}
}
