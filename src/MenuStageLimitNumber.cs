using UnityEngine;

// ＳｔａｇｅＬｉｍｉｔＮｕｍｂｅｒ
public class MenuStageLimitNumber : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
