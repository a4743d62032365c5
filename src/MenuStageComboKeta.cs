/*
 * Shows a combo count with two digit sprites that Awake spawns from preComboNumber and parents
 * under this object. setData is reached through SendMessage. It writes the ones digit into slot 0
 * and the tens digit into slot 1, and shows a hyphen in both slots when the count is zero.
 */
using UnityEngine;

// ＳｔａｇｅＣｏｍｂｏＫｅｔａ
public class MenuStageComboKeta : MonoBehaviour {

	const int ITEM_COMBO_NUMBER		= 2;	// コンボ数値数
	const int NUMBER_HYPHEN			= 11;	// ハイフン

	public GameObject preComboNumber;

	// Object 分割
	GameObject[] gComboNumber;

	/// <summary>
	/// Slot 0 sits at the origin for the ones digit, and slot 1 sits 0.18 to its left for the tens
	/// digit.
	/// </summary>
	Vector3[] POSITION_COMBO_NUMBER;

	void Awake() {
		// 変数
		POSITION_COMBO_NUMBER = new Vector3[] {
			new Vector3(0.00f, 0f, 0f)
			, new Vector3(-0.18f, 0f, 0f)
		};

		gComboNumber = new GameObject[ITEM_COMBO_NUMBER];
		for(int i = 0; i < ITEM_COMBO_NUMBER; i++) {
			gComboNumber[i] = Instantiate(preComboNumber) as GameObject;
			gComboNumber[i].transform.parent		= this.transform;
			gComboNumber[i].transform.localPosition	= Vector3.zero;
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	// Setter
	void setData(int c) {

		int wNum	= 0;
		int wTotal	= c;

		// 表示処理
		if(wTotal == 0) {
			for(int i = 0; i < ITEM_COMBO_NUMBER; i++) {
				gComboNumber[i].SendMessage("setImage", NUMBER_HYPHEN);
				gComboNumber[i].GetComponent<Renderer>().enabled = true;
				gComboNumber[i].transform.localPosition = POSITION_COMBO_NUMBER[i];
			}
		} else {
			for(int i = 0; i < ITEM_COMBO_NUMBER; i++) {
				// When the digits run out, the slot is hidden and the loop stops. For example, c =
				// 7 shows 7 in slot 0 and hides slot 1. Only two slots exist, so 123 shows 23.
				if(wTotal == 0) {
					gComboNumber[i].GetComponent<Renderer>().enabled = false;
					break;
				}
				wNum = wTotal % 10;
				wTotal /= 10;
				gComboNumber[i].SendMessage("setImage", wNum);
				gComboNumber[i].GetComponent<Renderer>().enabled = true;
				gComboNumber[i].transform.localPosition = POSITION_COMBO_NUMBER[i];
			}
		}
	}
}
