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
		// Reports each press only once. ml stays 2 until the button is released.
		if (this.ml == 1) {
			this.ml = 2;
			return true;
		} else {
			return false;
		}
	}
}
