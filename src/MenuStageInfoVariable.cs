/*
 * Shows the changing details of the selected stage: number, name, clear value, time limit, three
 * point rows and two combo displays. Awake finds the fixed children by name and spawns the three
 * point rows from prePoint, and Start tells each row its index. changeInfo first picks a layout.
 * If hiScore has reached cardpoint, the high-target row is activated, the rows stack at
 * POSITION_POINT_HIGH and both combos move down about 0.42. Otherwise that row is deactivated. It
 * then sends each child its values through SendMessage.
 */
using UnityEngine;

// ＳｔａｇｅＩｎｆｏＶａｒｉａｂｌｅ
public class MenuStageInfoVariable : MonoBehaviour {

	const int ITEM_MENU_POINT		= 3;

	// 表示分けフラグ用
	const int MENU_POINT_TARGET		   = 0;
	const int MENU_POINT_HIGH_TARGET   = 1;
	const int MENU_POINT_HISCORE   	   = 2;

	const int MENU_COOK_COMBO		   = 0;
	const int MENU_SWEET_COMBO		   = 1;

	Vector3[] POSITION_POINT;
	Vector3[] POSITION_POINT_HIGH;

	Vector3[] POSITION_COMBO;
	Vector3[] POSITION_COMBO_HIGH;

	public GameObject	prePoint;
	public GameObject	preSweetCombo;

	// Object 分割
	GameObject	gStageNo;
	GameObject	gStageName;

	GameObject	gStageClear;
	GameObject	gStageLimit;

	GameObject[]gStagePoint;

	GameObject	gStageCookCombo;
	GameObject	gStageSweetCombo;

	MainDataMenu	data;

	void Awake() {
		// 変数
		POSITION_POINT = new Vector3[] {
			new Vector3( 1.85f, -2.10f, 0f),
			new Vector3( 1.85f,  0.00f, 0f),
			new Vector3( 1.85f, -2.52f, 0f)
		};
		POSITION_POINT_HIGH = new Vector3[] {
			new Vector3( 1.85f, -2.10f, 0f),
			new Vector3( 1.85f, -2.52f, 0f),
			new Vector3( 1.85f, -2.94f, 0f)
		};

		POSITION_COMBO = new Vector3[] {
			new Vector3( 3.00f, -2.94f, 0f),
			new Vector3( 2.20f, -3.32f, 0f),
		};
		POSITION_COMBO_HIGH = new Vector3[] {
			new Vector3( 3.00f, -3.36f, 0f),
			new Vector3( 2.20f, -3.72f, 0f),
		};

		gStageNo	= transform.Find("StageNo").gameObject;
		gStageName	= transform.Find("StageName").gameObject;

		gStageClear	= transform.Find("StageClear").gameObject;
		gStageLimit	= transform.Find("StageLimit").gameObject;

		// These two are positioned by changeInfo according to the current layout.
		gStageCookCombo		= transform.Find("StageCookCombo").gameObject;
		gStageSweetCombo	= transform.Find("StageSweetCombo").gameObject;

		gStagePoint = new GameObject[ITEM_MENU_POINT];
		for(int i = 0; i < ITEM_MENU_POINT; i++) {
			gStagePoint[i] = Instantiate(prePoint) as GameObject;
			gStagePoint[i].transform.parent		= this.transform;
			gStagePoint[i].transform.localPosition = POSITION_POINT[i];
		}
	}

	// Use this for initialization
	void Start () {
		for(int i = 0; i < ITEM_MENU_POINT; i++) {
			gStagePoint[i].SendMessage("setIndex", i);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	// Function
	void init(MainDataMenu d) {
		data = d;

		changeInfo(data.selectStage);
	}

	void changeInfo(int i) {
		// ステージポイント
		if(data.saveStage[i].hiScore >= data.fileStage[i].cardpoint) {
			gStagePoint[MENU_POINT_HIGH_TARGET].SetActive(true);
			for(int j = 0; j < ITEM_MENU_POINT; j++) {
				gStagePoint[j].transform.localPosition = POSITION_POINT_HIGH[j];
			}

			gStageCookCombo.transform.localPosition		= POSITION_COMBO_HIGH[MENU_COOK_COMBO];
			gStageSweetCombo.transform.localPosition	= POSITION_COMBO_HIGH[MENU_SWEET_COMBO];
		} else {
			// In the normal layout the high-target row is turned off, and the rows at indexes 0
			// and 2 keep their normal positions.
			gStagePoint[MENU_POINT_HIGH_TARGET].SetActive(false);
			for(int j = 0; j < ITEM_MENU_POINT; j++) {
				if(j == MENU_POINT_HIGH_TARGET) {
					continue;
				}
				gStagePoint[j].transform.localPosition = POSITION_POINT[j];
			}

			gStageCookCombo.transform.localPosition		= POSITION_COMBO[MENU_COOK_COMBO];
			gStageSweetCombo.transform.localPosition	= POSITION_COMBO[MENU_SWEET_COMBO];
		}


		// The zero-based stage index goes out unchanged. MenuStageNo adds 1 for display, and the
		// name image uses i as the image index.
		gStageNo.SendMessage("setData",  i);
		gStageName.SendMessage("setImage",  i);

		gStageClear.SendMessage("setData",  data.fileStage[i].clear);
		gStageLimit.SendMessage("setData",  data.fileStage[i].time);
		
		gStagePoint[MENU_POINT_TARGET  ].SendMessage("setData",  data);
		// The high-target row gets data only while active, which matches the SetActive choice made
		// above.
		if(gStagePoint[MENU_POINT_HIGH_TARGET].activeSelf)
			gStagePoint[MENU_POINT_HIGH_TARGET].SendMessage("setData",  data);
		gStagePoint[MENU_POINT_HISCORE ].SendMessage("setData",  data);

		// 料理コンボ
		gStageCookCombo.SendMessage("setData", data.saveStage[i].maxCookCombo);
		// お菓子コンボ
		gStageSweetCombo.SendMessage("setData", data);
	}
}
