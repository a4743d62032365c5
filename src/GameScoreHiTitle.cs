using UnityEngine;


/// <summary>
/// ゲーム ハイスコア タイトル
/// </summary>
public class GameScoreHiTitle : ImageMonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
