/*
 * Shows ten stage frames in two columns of five, created top to bottom from preSweetWaku in Awake.
 * init passes each stage's sweet value to its frame, so stage needs at least ten entries.
 * selectMenu records the highlighted frame.
 */
using UnityEngine;

// ＳｔａｇｅＳｔａｎｄ
public class MenuStageStand : MonoBehaviour {

	const int ITEM_MENU_STAGE		= 10;

	Vector3[] POSITION_WAKU;

	public GameObject	preSweetWaku;

	// Object 分割
	GameObject[] gSweetWaku;

	/// <summary>
	/// Index of the highlighted frame. It starts at 0 and must stay within 0 to 9.
	/// </summary>
	int selectMenu;

	void Awake() {
		// 変数
		POSITION_WAKU = new Vector3[] {
			new Vector3( 0.31f, -0.76f, 0f),
			new Vector3( 0.31f, -1.70f, 0f),
			new Vector3( 0.31f, -2.64f, 0f),
			new Vector3( 0.31f, -3.58f, 0f),
			new Vector3( 0.31f, -4.52f, 0f),
			new Vector3( 1.61f, -0.76f, 0f),
			new Vector3( 1.61f, -1.70f, 0f),
			new Vector3( 1.61f, -2.64f, 0f),
			new Vector3( 1.61f, -3.58f, 0f),
			new Vector3( 1.61f, -4.52f, 0f)
		};

		gSweetWaku = new GameObject[ITEM_MENU_STAGE];
		for(int i = 0; i < ITEM_MENU_STAGE; i++) {
			gSweetWaku[i] = Instantiate(preSweetWaku) as GameObject;
			gSweetWaku[i].transform.parent		= this.transform;
			gSweetWaku[i].transform.localPosition = POSITION_WAKU[i];
		}

		selectMenu = 0;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	// Function
	void init(DataFileStage[] stage) {
		for(int i = 0; i < ITEM_MENU_STAGE; i++) {
			gSweetWaku[i].SendMessage("init", stage[i].sweet);
		}
	}

	void setStartAfter(int s) {
		selectMenu = s;
		// This highlights frame s without resetting the frame that was previously highlighted.
		gSweetWaku[selectMenu].SendMessage("setWakuSelect");
	}

	void changeSelect(int s) {
		// The old frame goes back to normal before selectMenu moves, so only one frame stays
		// highlighted.
		gSweetWaku[selectMenu].SendMessage("setWakuNormal");

		selectMenu = s;
		gSweetWaku[selectMenu].SendMessage("setWakuSelect");
	}

	void startAnimeStageStandIn() {
		GetComponent<Animation>().Play("menu_stage_stand_in");
	}

	void startAnimeStageStandOut() {
		GetComponent<Animation>().Play("menu_stage_stand_out");
	}
}
