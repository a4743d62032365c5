/*
 * Shows a one-based stage number, built from a zero-based index, with two digit sprites. setData
 * adds 1 and splits the result into ones and tens. A single digit goes into slot 0 at x 1.11 and
 * slot 1 is hidden. Two digits put the tens in slot 0 and the ones in slot 1 at x 1.32. For
 * example, n = 8 shows 9 alone, and n = 11 shows 1 then 2.
 */
using UnityEngine;

// ＳｔａｇｅＮｏ
public class MenuStageNo : MonoBehaviour {

	const int ITEM_STAGE_NO		= 2;	// ステージ番号数

	Vector3[] POSITION_STAGE_NUMBER;

	public GameObject	preStageNo;

	// Object 分割
	GameObject[] gStageNo;
	/// <summary>
	/// These hold the ones and tens digits of n + 1 from the last setData call.
	/// </summary>
	int wOne, wTen;

	void Awake() {
		// 変数
		POSITION_STAGE_NUMBER = new Vector3[] {
			new Vector3(1.11f, 0f, 0f)
			, new Vector3(1.32f, 0f, 0f)
		};

		gStageNo = new GameObject[ITEM_STAGE_NO];
		for(int i = 0; i < ITEM_STAGE_NO; i++) {
			gStageNo[i] = Instantiate(preStageNo) as GameObject;
			gStageNo[i].transform.parent		= this.transform;
			gStageNo[i].transform.localPosition = POSITION_STAGE_NUMBER[i];
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	// Setter
	void setData(int n) {
		// 二桁処理
		wOne = (n + 1) % 10;
		wTen = (n + 1) / 10;

		if(wTen == 0) {
			gStageNo[0].SendMessage("setImage", wOne);
			gStageNo[0].GetComponent<Renderer>().enabled = true;
			gStageNo[1].GetComponent<Renderer>().enabled = false;
		} else {
			gStageNo[0].SendMessage("setImage", wTen);
			gStageNo[0].GetComponent<Renderer>().enabled = true;
			gStageNo[1].SendMessage("setImage", wOne);
			gStageNo[1].GetComponent<Renderer>().enabled = true;
		}
	}

}
