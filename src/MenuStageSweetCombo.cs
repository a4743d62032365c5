/*
 * Spawns four sweet-combo entries from preSweetCombo, placed 0.5 apart. Start gives each entry its
 * index. setData sends the same menu data to all four entries, and each entry also holds its own
 * index from Start.
 */
using UnityEngine;

// ＳｔａｇｅＳｗｅｅｔＣｏｍｂｏ
public class MenuStageSweetCombo : MonoBehaviour {

	const int ITEM_SWEET_COMBO		= 4;

	Vector3[] POSITION_SWEET_COMBO;

	public GameObject	preSweetCombo;

	// Object 分割
	GameObject[] gSweetCombo;

	void Awake() {
		// 変数
		POSITION_SWEET_COMBO = new Vector3[] {
			new Vector3( 0.00f, 0f, 0f)
			, new Vector3( 0.50f, 0f, 0f)
			, new Vector3( 1.00f, 0f, 0f)
			, new Vector3( 1.50f, 0f, 0f)
		};

		gSweetCombo = new GameObject[ITEM_SWEET_COMBO];
		for(int i = 0; i < ITEM_SWEET_COMBO; i++) {
			gSweetCombo[i] = Instantiate(preSweetCombo) as GameObject;
			gSweetCombo[i].transform.parent			= this.transform;
			gSweetCombo[i].transform.localPosition	= POSITION_SWEET_COMBO[i];
		}
	}

	// Use this for initialization
	void Start () {
		for(int i = 0; i < ITEM_SWEET_COMBO; i++) {
			gSweetCombo[i].SendMessage("setIndex", i);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	// Function
	void setData(MainDataMenu data) {
		for(int i = 0; i < ITEM_SWEET_COMBO; i++) {
			gSweetCombo[i].SendMessage("setData",  data);
		}
	}
}
