using UnityEngine;


/// <summary>
/// ゲーム レシピ 食材
/// </summary>
public class GameRecipeFoodData : ImageMonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
