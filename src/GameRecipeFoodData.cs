using UnityEngine;


/// <summary>
/// ゲーム レシピ ??? ??
/// </summary>
public class GameRecipeFoodData : ImageMonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
