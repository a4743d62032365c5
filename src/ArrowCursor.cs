using System;
using UnityEngine;

/// <summary>
/// Sprite cursor that follows the mouse. The hardware cursor is hidden in Awake, so this object is
/// the only cursor shown.
/// </summary>
public class ArrowCursor : ImageMonoBehaviour {

	private CommonData common;

	Vector3 POSITION_CURSOR;			//current mouse position

	//process of awake
	private void Awake() {
		base.Awake();
		Cursor.visible = false;
		POSITION_CURSOR = Vector3.zero;
	}

	//process of start
	private void Start() {
		// Picks one of three sprites from the current seconds value, e.g. second 47 gives 47 % 3 =
		// 2, so image must hold at least three sprites.
		setImage((int.Parse(System.DateTime.Now.ToString("ss"))) % 3);
	}

	//process of update
	private void Update() {
		drawCursor();
	}

	//object initialization
	private void init(CommonData c) {
		common = c;
	}

	//cursor control
	private void drawCursor() {
		// Before init has run, common is null and this throws, so CommonData must send init before
		// the first Update.
		switch(common.currentscreen) {
		case CommonConst.SCENE_TITLE :
			break;
		case CommonConst.SCENE_MENU :
			// While arrow keys drive the menu and the mouse has not moved, the cursor is hidden
			// and its position is left as it was.
			if(common.dataKeyMouse.keyArrowPress && common.dataKeyMouse.mouseMove == false) {
				GetComponent<Renderer>().enabled = false;
				return;
			}
			break;
		case CommonConst.SCENE_GAME :
			if(common.dataKeyMouse.keyArrowPress && common.dataKeyMouse.mouseMove == false) {
				GetComponent<Renderer>().enabled = false;
				return;
			}
			break;
		case CommonConst.SCENE_OPENING :
			break;
		}

		GetComponent<Renderer>().enabled = true;
		POSITION_CURSOR = Input.mousePosition;						//to get the current mouse position
		// ScreenToWorldPoint needs a distance from the camera. With z = 0 every point would map to
		// the camera position.
		POSITION_CURSOR.z = 10f;									//**z coordinate of the screen is set to 10
		transform.localPosition = Camera.main.ScreenToWorldPoint(POSITION_CURSOR);		//the current mouse position screen coordinates in world coordinates
	}
}
