using UnityEngine;

// ＳｔａｇｅＳｕｂＷａｋｕＬ
public class MenuStageSubWakuL : MonoBehaviour {

	GameObject	gTitleL;
	
	int index;

	void Awake() {
		gTitleL	= transform.Find("StageSubTitleL").gameObject;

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

	/// <summary>
	/// Needs setIndex first; until then index is 0.
	/// </summary>
	void init() {
		gTitleL.SendMessage("setImage", index);
	}

	/// <summary>
	/// Played with the other frame slide-ins.
	/// </summary>
	void startAnimeStageWakuLIn() {
		GetComponent<Animation>().Play("menu_stage_wakul_in");
	}
}
