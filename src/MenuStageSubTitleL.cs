using UnityEngine;

// ＳｔａｇｅＳｕｂＴｉｔｌｅＬ
public class MenuStageSubTitleL : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
