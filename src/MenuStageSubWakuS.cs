/*
 * Draws a small frame with a StageSubTitleS child. init gives the child the index stored by
 * setIndex as its image. setEnabled shows or hides the frame and title renderers together.
 * startAnimeStageWakuSIn plays the frame's in animation.
 */
using UnityEngine;

// ＳｔａｇｅＳｕｂＷａｋｕＳ
public class MenuStageSubWakuS : MonoBehaviour {

	GameObject	gTitleS;
	
	int index;

	void Awake() {
		gTitleS	= transform.Find("StageSubTitleS").gameObject;

		index = 0;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void setIndex(int i) {
		index = i;
	}

	void init() {
		gTitleS.SendMessage("setImage", index);
	}

	void setEnabled(bool b) {
		this.GetComponent<Renderer>().enabled = b;
		gTitleS.GetComponent<Renderer>().enabled = b;
	}

	void startAnimeStageWakuSIn() {
		GetComponent<Animation>().Play("menu_stage_wakus_in");
	}

}
