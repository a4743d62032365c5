using UnityEngine;

/// <summary>
/// Left click anywhere skips the opening. No hit area is checked.
/// </summary>
public class MouseOpeningMain : MouseAction {
	public MouseOpeningMain(){
	}
	public void setData(CommonData d){
		this.setData (d.dataKeyMouse);
	}
	protected override void mouseActionDetail(){
		if (this.ml == 0 && Input.GetMouseButtonDown (0)) {
			this.ml = 1;
		} else if (Input.GetMouseButtonUp (0)) {
			this.ml = 0;
		}
	}
	public bool mouseOK(){
		if (this.isMouseControl () == true) {
			return false;
		}
		// true once per press. The press is then marked consumed (2).
		if (this.ml == 1) {
			this.ml = 2;
			return true;
		} else {
			return false;
		}
	}
}
