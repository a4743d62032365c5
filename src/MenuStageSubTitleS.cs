using UnityEngine;

// ＳｔａｇｅＳｕｂＴｉｔｌｅＳ
public class MenuStageSubTitleS : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
