/*
 * Parent of the StageInfoFix and StageInfoVariable children, which Awake finds by name. It
 * forwards init and changeInfo to both children and plays the panel's in and out animations.
 */
using UnityEngine;

// ＳｔａｇｅＩｎｆｏ
public class MenuStageInfo : MonoBehaviour {

	GameObject gInfoFix;
	GameObject gInfoVariable;

	void Awake() {
		gInfoFix		= transform.Find("StageInfoFix").gameObject;
		gInfoVariable	= transform.Find("StageInfoVariable").gameObject;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	// Function
	void init(MainDataMenu d) {
		gInfoFix.SendMessage("init", d);
		gInfoVariable.SendMessage("init", d);

		// After init the variable part stays inactive until setStartAfter turns it on.
		setActive(false);
	}

	void setStartAfter() {
		setActive(true);
	}

	void setActive(bool b) {
		gInfoVariable.SetActive(b);
	}

	void changeInfo(int i) {
		gInfoFix.SendMessage("changeInfo", i);
		gInfoVariable.SendMessage("changeInfo", i);
	}

	void startAnimeStageInfoIn() {
		GetComponent<Animation>().Play("menu_stage_info_in");

		// The in animation also starts the fixed part's own line and frame animations.
		gInfoFix.SendMessage("startAnimeStageInfoFixIn");
	}

	void startAnimeStageInfoOut() {
		GetComponent<Animation>().Play("menu_stage_info_out");
	}
}
