using UnityEngine;

// ＳｔａｇｅＣｏｍｂｏＮｕｍｂｅｒ
public class MenuStageComboNumber : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
