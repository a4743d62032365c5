using UnityEngine;


/// <summary>
/// ゲーム ハイスコア ポイント 数字
/// </summary>
public class GameScoreHiPointNumber : ImageMonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
