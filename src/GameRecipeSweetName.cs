using UnityEngine;


/// <summary>
/// ゲーム レシピ お菓子名
/// </summary>
public class GameRecipeSweetName : ImageMonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Called through SendMessage from the card when it is filled or emptied.
	/// </summary>
	private void setEnabled(bool b) {
		GetComponent<Renderer>().enabled = b;
	}
}
