using UnityEngine;


/// <summary>
/// ゲーム レシピ調理数
/// </summary>
public class GameRecipeCookCount : ImageMonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// The sprite index is the cook count minus two, so a count of 2 shows the first image; callers
	/// send only counts above 1.
	/// </summary>
	private void setCount(int c) {
		setImage(c-2);
		setEnabled(true);
	}

	/// <summary>
	/// Received through SendMessage from the card, which hides the count on every turn and init.
	/// </summary>
	private void setEnabled(bool b) {
		GetComponent<Renderer>().enabled = b;
	} //引数からTrue/Falseの判定 GetComponent<Renderer>().enabled
}
