using UnityEngine;

//component cursor control operation in message display
public class KeyMessage : KeyAction{

	public KeyMessage() {
	}

	/// <summary>
	/// Message boxes use only OK, Cancel and Space. Arrow keys are left off, so keyArrowPress is
	/// not set here.
	/// </summary>
	public void setData(KeyMouseData d) {
		KeyUseData use = new KeyUseData();
		use.bOK = true;
		use.bCancel = true;
		use.bSpace = true;
		setData(d, use);
	}
}
