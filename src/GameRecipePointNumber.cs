using UnityEngine;


/// <summary>
/// ゲーム レシピ ポイント 数字
/// </summary>
public class GameRecipePointNumber : ImageMonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
