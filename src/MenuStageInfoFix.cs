using UnityEngine;

// ＳｔａｇｅＩｎｆｏＦｉｘ
public class MenuStageInfoFix : MonoBehaviour {

	const int MENU_STAGE_LINE		= 6;
	const int MENU_STAGE_WAKU_L		= 2;
	const int MENU_STAGE_WAKU_S		= 5;
	const int MENU_STAGE_WAKU_S_HIGH= 1;

	Vector3[] POSITION_LINE;
	Vector3[] POSITION_WAKU_L;
	Vector3[] POSITION_WAKU_S;
	Vector3[] POSITION_WAKU_S_HIGH;

	public GameObject	preStageLine;
	public GameObject	preStageSubWakuL;
	public GameObject	preStageSubWakuS;

	// Object 分割
	GameObject[] gStageLine;
	GameObject[] gStageSubWakuL;
	GameObject[] gStageSubWakuS;

	MainDataMenu	data;

	void Awake() {
		// 変数
		POSITION_LINE = new Vector3[] {
			new Vector3( 0.17f, -1.55f, 0f),
			new Vector3( 0.17f, -2.00f, 0f),
			new Vector3( 0.17f, -2.42f, 0f),
			new Vector3( 0.17f, -2.84f, 0f),
			new Vector3( 0.17f, -3.26f, 0f),
			new Vector3( 0.17f, -3.68f, 0f)
		};
		POSITION_WAKU_L = new Vector3[] {
			new Vector3( 0.24f, -1.18f, 0f),
			new Vector3( 0.24f, -1.63f, 0f)
		};
		// Entry 1 is left at zero because frame 1 is hidden in this layout. The other frames sit
		// at -2.09, -2.51, -2.93 and -3.35.
		POSITION_WAKU_S = new Vector3[] {
			new Vector3( 0.24f, -2.09f, 0f),
			new Vector3( 0.24f,  0.00f, 0f),
			new Vector3( 0.24f, -2.51f, 0f),
			new Vector3( 0.24f, -2.93f, 0f),
			new Vector3( 0.24f, -3.35f, 0f)
		};
		// Rows step down by 0.42. Frame 1 takes -2.51, and frames 2 to 4 each move one row lower
		// to make room for it.
		POSITION_WAKU_S_HIGH = new Vector3[] {
			new Vector3( 0.24f, -2.09f, 0f),
			new Vector3( 0.24f, -2.51f, 0f),
			new Vector3( 0.24f, -2.93f, 0f),
			new Vector3( 0.24f, -3.35f, 0f),
			new Vector3( 0.24f, -3.77f, 0f)
		};

		gStageLine = new GameObject[MENU_STAGE_LINE];
		for(int i = 0; i < MENU_STAGE_LINE; i++) {
			gStageLine[i] = Instantiate(preStageLine) as GameObject;
			gStageLine[i].transform.parent		= this.transform;
			gStageLine[i].transform.localPosition = POSITION_LINE[i];
		}

		gStageSubWakuL = new GameObject[MENU_STAGE_WAKU_L];
		for(int i = 0; i < MENU_STAGE_WAKU_L; i++) {
			gStageSubWakuL[i] = Instantiate(preStageSubWakuL) as GameObject;
			gStageSubWakuL[i].transform.parent		= this.transform;
			gStageSubWakuL[i].transform.localPosition = POSITION_WAKU_L[i];
		}

		gStageSubWakuS = new GameObject[MENU_STAGE_WAKU_S];
		for(int i = 0; i < MENU_STAGE_WAKU_S; i++) {
			gStageSubWakuS[i] = Instantiate(preStageSubWakuS) as GameObject;
			gStageSubWakuS[i].transform.parent		= this.transform;
			gStageSubWakuS[i].transform.localPosition = POSITION_WAKU_S[i];
		}
	}

	// Use this for initialization
	void Start () {
		// Start runs after every Awake, so all frames exist here. setIndex tells each frame which
		// title image its init will show.
		for(int i = 0; i < MENU_STAGE_WAKU_L; i++) {
			gStageSubWakuL[i].SendMessage("setIndex", i);
		}
		for(int i = 0; i < MENU_STAGE_WAKU_S; i++) {
			gStageSubWakuS[i].SendMessage("setIndex", i);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	// Function
	void init(MainDataMenu d) {
		data = d;

		// data is assigned first because changeInfo reads saveStage and fileStage from it.
		changeInfo(data.selectStage);

		for(int i = 0; i < MENU_STAGE_WAKU_L; i++) {
			gStageSubWakuL[i].SendMessage("init");
		}
		for(int i = 0; i < MENU_STAGE_WAKU_S; i++) {
			gStageSubWakuS[i].SendMessage("init");
		}
	}

	void changeInfo(int i) {
		// For example, hiScore 5000 with cardpoint 5000 meets the >= test, so the extra row is
		// shown.
		if(data.saveStage[i].hiScore >= data.fileStage[i].cardpoint) {
			gStageLine[5].GetComponent<Renderer>().enabled = true;
			// MENU_STAGE_WAKU_S_HIGH is index 1, the same slot left at zero in POSITION_WAKU_S.
			gStageSubWakuS[MENU_STAGE_WAKU_S_HIGH].SendMessage("setEnabled", true);
			for(int j = 0; j < MENU_STAGE_WAKU_S; j++) {
				gStageSubWakuS[j].transform.localPosition = POSITION_WAKU_S_HIGH[j];
			}
		} else {
			gStageLine[5].GetComponent<Renderer>().enabled = false;
			gStageSubWakuS[MENU_STAGE_WAKU_S_HIGH].SendMessage("setEnabled", false);
			for(int j = 0; j < MENU_STAGE_WAKU_S; j++) {
				gStageSubWakuS[j].transform.localPosition = POSITION_WAKU_S[j];
			}
		}
	}

	void startAnimeStageInfoFixIn() {
		for(int i = 0; i < MENU_STAGE_LINE; i++) {
			gStageLine[i].SendMessage("startAnimeStageLineIn");
		}
		for(int i = 0; i < MENU_STAGE_WAKU_L; i++) {
			gStageSubWakuL[i].SendMessage("startAnimeStageWakuLIn");
		}
		for(int i = 0; i < MENU_STAGE_WAKU_S; i++) {
			gStageSubWakuS[i].SendMessage("startAnimeStageWakuSIn");
		}
	}
}
