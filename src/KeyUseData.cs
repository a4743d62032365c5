/*
 * Tells KeyAction which inputs to read and gives the arrow repeat interval in seconds. Every input
 * starts disabled with interval 0.
 */
using UnityEngine;

//component use key motion
public class KeyUseData {

	public float interval;

	public bool bHorizontal;
	public bool bVertical;
	public bool bOK;
	public bool bCancel;
	public bool bSpace;
	public bool bGroupLeft;
	public bool bGroupRight;

	public KeyUseData() {
		interval = 0;
		bHorizontal = false;
		bVertical = false;
		bOK = false;
		bCancel = false;
		bSpace = false;
		bGroupLeft = false;
		bGroupRight = false;
	}

	/// <summary>
	/// Copies every field, so the receiver keeps settings independent of the source instance.
	/// </summary>
	public void copy(KeyUseData data) {
		interval = data.interval;
		bHorizontal = data.bHorizontal;
		bVertical = data.bVertical;
		bOK = data.bOK;
		bCancel = data.bCancel;
		bSpace = data.bSpace;
		bGroupLeft = data.bGroupLeft;
		bGroupRight = data.bGroupRight;
	}
}
