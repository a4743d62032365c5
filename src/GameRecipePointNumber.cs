using UnityEngine;


/// <summary>
/// ゲーム レシピ ポイント ?え
/// </summary>
public class GameRecipePointNumber : ImageMonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
