using UnityEngine;

// ＳｔａｇｅＰｏｉｎｔＮｕｍｂｅｒ
public class MenuStagePointNumber : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
