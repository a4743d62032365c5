/*
 * Shows one point row whose role comes from the index set by setIndex: 0 is the target, 1 is the
 * high target and 2 is the hi score. setData shows the crown when the stage's hiScore has reached
 * the row's threshold, which is cardpoint for row 0 and highpoint for row 1. The hi-score row
 * hides both the crown and the over child. setData then sends the row's number to the data child:
 * cardpoint, highpoint or hiScore.
 */
using UnityEngine;

// ＳｔａｇｅＰｏｉｎｔ
public class MenuStagePoint : MonoBehaviour {

	// 表示分けフラグ用
	const int MENU_POINT_TARGET		   = 0;
	const int MENU_POINT_HIGH_TARGET   = 1;
	const int MENU_POINT_HISCORE   	   = 2;

	// Object 分割
	GameObject	gPointCrown;
	GameObject	gPointData;
	GameObject	gPointOver;

	int index;

	void Awake() {
		gPointCrown	= transform.Find("StagePointCrown").gameObject;
		gPointData	= transform.Find("StagePointData").gameObject;
		gPointOver	= transform.Find("StagePointOver").gameObject;

		// Until setIndex is called, the row behaves as the target row.
		index = 0;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	// Function
	void setIndex(int i) {
		index = i;
	}

	void setData(MainDataMenu data) {
		switch(index) {
			case MENU_POINT_TARGET:
				// For example, hiScore 12000 with cardpoint 10000 shows the crown on the target
				// row.
				if(data.saveStage[data.selectStage].hiScore >= data.fileStage[data.selectStage].cardpoint) {
					gPointCrown.GetComponent<Renderer>().enabled = true;
				} else {
					gPointCrown.GetComponent<Renderer>().enabled = false;
				}
				break;
		
			case MENU_POINT_HIGH_TARGET:
				if(data.saveStage[data.selectStage].hiScore >= data.fileStage[data.selectStage].highpoint) {
					gPointCrown.GetComponent<Renderer>().enabled = true;
				} else {
					gPointCrown.GetComponent<Renderer>().enabled = false;
				}
				break;
		
			case MENU_POINT_HISCORE:
				gPointCrown.GetComponent<Renderer>().enabled = false;
				// The over child's renderer is changed only for the hi-score row.
				gPointOver.GetComponent<Renderer>().enabled = false;
				break;

			default:
				break;
		}

		switch(index) {
			case MENU_POINT_TARGET:
				gPointData.SendMessage("setData",  data.fileStage[data.selectStage].cardpoint);
				break;
		
			case MENU_POINT_HIGH_TARGET:
				gPointData.SendMessage("setData",  data.fileStage[data.selectStage].highpoint);
				break;
		
			case MENU_POINT_HISCORE:
				gPointData.SendMessage("setData",  data.saveStage[data.selectStage].hiScore);
				break;

			default:
				break;
		}
	}
}
