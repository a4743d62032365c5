/*
 * Base class for per-frame mouse handling. mouseAction converts the cursor to world coordinates
 * and updates the shared KeyMouseData move flag. It then calls the subclass's mouseActionDetail
 * only while the cursor is inside rScreen and the arrow keys are not in control. setData must run
 * before mouseAction; start resets the stored positions and button states so the first frame does
 * not count as movement.
 */
using UnityEngine;

public class MouseAction {
	private KeyMouseData data;

	protected const int MOUSE_LEFT			= 0;
	protected const int MOUSE_RIGHT			= 1;

	protected const int MOUSE_NONE			= 0;
	protected const int MOUSE_PRESS			= 1;
	protected const int MOUSE_PRESS_AFTER	= 2;
	protected const int MOUSE_PRESS_GROUP_LEFT	= 11;
	protected const int MOUSE_PRESS_GROUP_RIGHT	= 12;

	protected Vector3 cMouse;
	protected Vector2 pMouse;
	protected Vector2 bMouse;

	protected int ml;
	protected int mr;
	protected int[] mouse;

	protected const int CONST_LOOP				= 100000;
	protected const int CONST_HOLD				= 10;

	protected CommonRect rScreen = new CommonRect(0,0,8,6);

	protected const int ITEM_MOUSE_DOWN			= 4;

	public MouseAction() {
		pMouse		= new Vector2();
		bMouse		= new Vector2();

		ml			= 0;
		mr			= 0;
		mouse		= new int[ITEM_MOUSE_DOWN];
	}

	protected void setData(KeyMouseData d) {
		data		= d;
	}

	public void start() {
		cMouse		= Camera.main.ScreenToWorldPoint(Input.mousePosition);
		pMouse.x	= cMouse.x;
		pMouse.y	= cMouse.y;
		bMouse.x	= pMouse.x;
		bMouse.y	= pMouse.y;
		ml			= 0;
		mr			= 0;
	}

	protected void setMouseMove() {
		// Movement is tracked only inside the screen rectangle; any cursor movement there clears
		// keyArrowPress and hands control back to the mouse.
		if (rScreen.isRect(0,0,pMouse.x,pMouse.y)) {
			if (bMouse.x == pMouse.x && bMouse.y == pMouse.y) {
				data.mouseMove		= false;
			}
			else {
				data.mouseMove		= true;
				data.keyArrowPress	= false;
			}
			bMouse.x = pMouse.x;
			bMouse.y = pMouse.y;
		}
	}

	protected bool isMouseControl() {
		if(data.keyArrowPress && !data.mouseMove) {
			return true;
		}
		return false;
	}

	public void mouseAction() {
		cMouse		= Camera.main.ScreenToWorldPoint(Input.mousePosition);
		pMouse.x	= cMouse.x;
		pMouse.y	= cMouse.y;
		setMouseMove();
		if (isMouseControl()) {
			return;
		}
		if (rScreen.isRect(0,0,cMouse.x,cMouse.y)) {
			mouseActionDetail();
		}
	}

	protected virtual void mouseActionDetail() {
	}
}
