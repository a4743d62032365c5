/*
 * Turns Unity input axes and buttons into per-key states in a shared KeyMouseData and reports each
 * press to callers once. keyAction runs each frame and sets a key to PUSH on press and back to
 * NONE on release; a held arrow also becomes PUSH_RE each time the repeat interval passes. keyOK
 * and the other query methods consume a PUSH by setting PUSH_AFTER. keyMoveSelect does the same
 * for arrows and then calls the overridable moveSelect. The inputs to read come from the
 * KeyUseData given to setData.
 */
using UnityEngine;

//component of other class used by keyboardAction
public class KeyAction {
	/// <summary>
	/// Shared state, written by keyAction and consumed by the query methods.
	/// </summary>
	protected KeyMouseData data;

	/// <summary>
	/// A key cycles NONE to PUSH on press, PUSH to PUSH_AFTER when consumed, PUSH_AFTER to PUSH_RE
	/// on arrow repeat, and back to NONE on release.
	/// </summary>
	protected const int CONST_KEY_NONE = 0;			//non push
	protected const int CONST_KEY_PUSH = 1;			//push
	protected const int CONST_KEY_PUSH_AFTER = 2;	//push after
	protected const int CONST_KEY_PUSH_RE = 3;		//push repeat

	protected const int MOVE_UP = 0;
	protected const int MOVE_DOWN = 1;
	protected const int MOVE_LEFT = 2;
	protected const int MOVE_RIGHT = 3;

	/// <summary>
	/// Indices into KeyMouseData.key, whose nine entries match KEY_DOWN through KEY_GROUP_RIGHT.
	/// </summary>
	protected const int KEY_DOWN = 0;
	protected const int KEY_UP = 1;
	protected const int KEY_LEFT = 2;
	protected const int KEY_RIGHT = 3;
	protected const int KEY_OK = 4;
	protected const int KEY_CANCEL = 5;
	protected const int KEY_SPACE = 6;
	protected const int KEY_GROUP_LEFT = 7;
	protected const int KEY_GROUP_RIGHT = 8;

	//key define
	private const string BUTTON_HORIZONTAL = "Horizontal";
	private const string BUTTON_VERTICAL = "Vertical";
	private const string BUTTON_OK = "OK";
	private const string BUTTON_CANCEL = "Cancel";
	private const string BUTTON_SPACE = "Space";
	private const string BUTTON_GROUP_LEFT = "GroupLeft";
	private const string BUTTON_GROUP_RIGHT = "GroupRight";

	private float hPosition;
	private float vPosition;
	/// <summary>
	/// Seconds held since the last fire; -1 marks the axis released, so the next press fires at
	/// once.
	/// </summary>
	private float hTime;
	private float vTime;
	protected KeyUseData keyUse;
	private float interval;					//interval [s]


	public KeyAction() {
		keyUse = new KeyUseData();
	}

	protected void setData(KeyMouseData d, KeyUseData use) {
		data = d;
		// Settings are copied, so later changes to the caller's instance have no effect here.
		keyUse.copy(use);
		interval = keyUse.interval;
	}

	public void start() {
		// Clears every key, including PUSH_AFTER left from earlier use; a button still held then
		// becomes PUSH on the next keyAction.
		for(var i = 0; i < data.key.Length; i++){
			data.key[i] = CONST_KEY_NONE;		//keyDown,keyUp,keyLeft,keyRight,OK,Cancel
		}
	}

	protected void setInterval(float i) {
		interval = i;
	}

	public void keyAction() {
		//horizontal
		if(keyUse.bHorizontal) {
			hPosition = Input.GetAxisRaw(BUTTON_HORIZONTAL);
			// Releasing the axis clears both directions and arms an immediate fire for the next
			// press.
			if(hPosition == 0) {
				data.key[KEY_LEFT] = CONST_KEY_NONE;
				data.key[KEY_RIGHT] = CONST_KEY_NONE;
				hTime = -1;
			}
			else {
				// keyArrowPress is set here but never cleared by this class.
				data.keyArrowPress = true;

				// With interval 0.25 at 60 frames per second, the first held frame fires PUSH,
				// then about 15 frames later hTime reaches 0.25 and PUSH_RE fires, and so on every
				// 15 frames. With interval 0, every held frame fires.
				if(hTime < 0 || hTime >= interval) {
					hTime = 0;
					// A positive axis means right, and the opposite direction is cleared so only
					// one side is active.
					if(hPosition > 0) {
						data.key[KEY_LEFT] = CONST_KEY_NONE;
						if(data.key[KEY_RIGHT] == CONST_KEY_NONE) {
							data.key[KEY_RIGHT] = CONST_KEY_PUSH;
						}
						else {
							data.key[KEY_RIGHT] = CONST_KEY_PUSH_RE;
						}
					}
					else {
						data.key[KEY_RIGHT] = CONST_KEY_NONE;
						if(data.key[KEY_LEFT] == CONST_KEY_NONE) {
							data.key[KEY_LEFT] = CONST_KEY_PUSH;
						}
						else {
							data.key[KEY_LEFT] = CONST_KEY_PUSH_RE;
						}
					}
				}

				//Interval setting
				hTime += Time.deltaTime;
			}
		}

		//vertical
		if(keyUse.bVertical) {
			vPosition = Input.GetAxisRaw(BUTTON_VERTICAL);
			if(vPosition == 0) {
				data.key[KEY_UP] = CONST_KEY_NONE;
				data.key[KEY_DOWN] = CONST_KEY_NONE;
				vTime = -1;
			}
			else {
				data.keyArrowPress = true;

				if(vTime < 0 || vTime >= interval) {
					vTime = 0;
					// A positive vertical axis maps to UP.
					if(vPosition > 0) {
						data.key[KEY_DOWN] = CONST_KEY_NONE;
						if(data.key[KEY_UP] == CONST_KEY_NONE) {
							data.key[KEY_UP] = CONST_KEY_PUSH;
						}
						else {
							data.key[KEY_UP] = CONST_KEY_PUSH_RE;
						}
					}
					else {
						data.key[KEY_UP] = CONST_KEY_NONE;
						if(data.key[KEY_DOWN] == CONST_KEY_NONE) {
							data.key[KEY_DOWN] = CONST_KEY_PUSH;
						}
						else {
							data.key[KEY_DOWN] = CONST_KEY_PUSH_RE;
						}
					}
				}

				//Interval setting
				vTime += Time.deltaTime;
			}
		}

		//ok
		if(keyUse.bOK) {
			// Buttons have no repeat: a held button stays PUSH or PUSH_AFTER until released.
			if(Input.GetButton(BUTTON_OK)) {
				if(data.key[KEY_OK] == CONST_KEY_NONE) {
					data.key[KEY_OK] = CONST_KEY_PUSH;
				}
			}
			else {
				data.key[KEY_OK] = CONST_KEY_NONE;
			}
		}

		//cancel
		if(keyUse.bCancel) {
			if(Input.GetButton(BUTTON_CANCEL)) {
				if(data.key[KEY_CANCEL] == CONST_KEY_NONE) {
					data.key[KEY_CANCEL] = CONST_KEY_PUSH;
				}
			}
			else {
				data.key[KEY_CANCEL] = CONST_KEY_NONE;
			}
		}

		//space
		if(keyUse.bSpace) {
			if(Input.GetButton(BUTTON_SPACE)) {
				if(data.key[KEY_SPACE] == CONST_KEY_NONE) {
					data.key[KEY_SPACE] = CONST_KEY_PUSH;
				}
			}
			else {
				data.key[KEY_SPACE] = CONST_KEY_NONE;
			}
		}

		//groupLeft
		if(keyUse.bGroupLeft) {
			if(Input.GetButton(BUTTON_GROUP_LEFT)) {
				if(data.key[KEY_GROUP_LEFT] == CONST_KEY_NONE) {
					data.key[KEY_GROUP_LEFT] = CONST_KEY_PUSH;
				}
			}
			else {
				data.key[KEY_GROUP_LEFT] = CONST_KEY_NONE;
			}
		}

		//groupRight
		if(keyUse.bGroupRight) {
			if(Input.GetButton(BUTTON_GROUP_RIGHT)) {
				if(data.key[KEY_GROUP_RIGHT] == CONST_KEY_NONE) {
					data.key[KEY_GROUP_RIGHT] = CONST_KEY_PUSH;
				}
			}
			else {
				data.key[KEY_GROUP_RIGHT] = CONST_KEY_NONE;
			}
		}
	}

	public void keyMoveSelect() {
		// One direction per call, checked in the order up, down, left, right. moveSelect gets true
		// for a fresh press and false for a repeat.
		if(data.key[KEY_UP] != CONST_KEY_NONE) {
			if(data.key[KEY_UP] == CONST_KEY_PUSH){
				data.key[KEY_UP] = CONST_KEY_PUSH_AFTER;
				moveSelect (true, MOVE_UP);
			}
			else if(data.key[KEY_UP] == CONST_KEY_PUSH_RE){
				data.key[KEY_UP] = CONST_KEY_PUSH_AFTER;
				moveSelect (false, MOVE_UP);
			}
		}
		else if(data.key[KEY_DOWN] != CONST_KEY_NONE) {
			if(data.key[KEY_DOWN] == CONST_KEY_PUSH){
				data.key[KEY_DOWN] = CONST_KEY_PUSH_AFTER;
				moveSelect (true, MOVE_DOWN);
			}
			else if(data.key[KEY_DOWN] == CONST_KEY_PUSH_RE){
				data.key[KEY_DOWN] = CONST_KEY_PUSH_AFTER;
				moveSelect (false, MOVE_DOWN);
			}
		}
		else if(data.key[KEY_LEFT] != CONST_KEY_NONE) {
			if(data.key[KEY_LEFT] == CONST_KEY_PUSH){
				data.key[KEY_LEFT] = CONST_KEY_PUSH_AFTER;
				moveSelect (true, MOVE_LEFT);
			}
			else if(data.key[KEY_LEFT] == CONST_KEY_PUSH_RE){
				data.key[KEY_LEFT] = CONST_KEY_PUSH_AFTER;
				moveSelect (false, MOVE_LEFT);
			}
		}
		else if(data.key[KEY_RIGHT] != CONST_KEY_NONE) {
			if(data.key[KEY_RIGHT] == CONST_KEY_PUSH){
				data.key[KEY_RIGHT] = CONST_KEY_PUSH_AFTER;
				moveSelect (true, MOVE_RIGHT);
			}
			else if(data.key[KEY_RIGHT] == CONST_KEY_PUSH_RE){
				data.key[KEY_RIGHT] = CONST_KEY_PUSH_AFTER;
				moveSelect (false, MOVE_RIGHT);
			}
		}
	}

	//(override)
	protected virtual void moveSelect(bool loop, int direction) {
	}

	public bool keyOK() {
		// Returns true once per press; the PUSH_AFTER state blocks further trues until release
		// resets it to NONE.
		if(data.key[KEY_OK] == CONST_KEY_PUSH) {
			data.key[KEY_OK] = CONST_KEY_PUSH_AFTER;
			return true;
		}
		return false;
	}

	public bool keyCancel() {
		if(data.key[KEY_CANCEL] == CONST_KEY_PUSH) {
			data.key[KEY_CANCEL] = CONST_KEY_PUSH_AFTER;
			return true;
		}
		return false;
	}

	public bool keySpace() {
		if(data.key[KEY_SPACE] == CONST_KEY_PUSH) {
			data.key[KEY_SPACE] = CONST_KEY_PUSH_AFTER;
			return true;
		}
		return false;
	}

	public bool keyGroupLeft() {
		if(data.key[KEY_GROUP_LEFT] == CONST_KEY_PUSH) {
			data.key[KEY_GROUP_LEFT] = CONST_KEY_PUSH_AFTER;
			return true;
		}
		return false;
	}

	public bool keyGroupRight() {
		if(data.key[KEY_GROUP_RIGHT] == CONST_KEY_PUSH) {
			data.key[KEY_GROUP_RIGHT] = CONST_KEY_PUSH_AFTER;
			return true;
		}
		return false;
	}

}
