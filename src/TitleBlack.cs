using UnityEngine;

/// <summary>
/// Receives the black overlay's animation events and passes each one to TitleManager.
/// </summary>
public class TitleBlack : ManagerTitleMonoBehaviour {
	public TitleBlack () {
	}
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
	private void endBlackLogo(){
		this.manager.endManagerLogo ();
	}
	private void endBlackTitle(){
		this.manager.endManagerTitle ();
	}
	private void endBlackOut(){
		this.manager.endManagerOut ();
	}
}
