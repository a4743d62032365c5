using UnityEngine;

// ＳｔａｇｅＮｕｍｂｅｒ
public class MenuStageNumber : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
