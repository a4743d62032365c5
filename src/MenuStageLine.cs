using UnityEngine;

// ＳｔａｇｅＬｉｎｅ
public class MenuStageLine : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Played by MenuStageInfoFix with the other frame slide-ins.
	/// </summary>
	void startAnimeStageLineIn() {
		GetComponent<Animation>().Play("menu_stage_line_in");
	}
}
