using UnityEngine;


/// <summary>
/// ゲーム スコア ポイント 加算 数字
/// </summary>
public class GameScorePlusPointNumber : ImageMonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
