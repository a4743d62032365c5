/*
 * Draws an integer right to left in nine sprite slots, with slot 0 at the origin holding the ones
 * digit. Slots 3 and 7 take commas, so digits fill slots 0 to 2, 4 to 6 and 8, which is seven
 * digits in all. Higher digits are not drawn. Zero draws three hyphens, a comma and three hyphens
 * in slots 0 to 6, and hides slots 7 and 8.
 */
using UnityEngine;

// ＳｔａｇｅＰｏｉｎｔＤａｔａ
public class MenuStagePointData : MonoBehaviour {

	const int ITEM_POINT_NUMBER		= 9;	// ポイント値数

	const int NUMBER_COMMA			= 10;	// カンマ
	const int NUMBER_HYPHEN			= 11;	// ハイフン

	/// <summary>
	/// Digit slots are 0.18 apart, and each comma step is 0.13.
	/// </summary>
	Vector3[] POSITION_POINT_NUMBER;

	public GameObject	prePointNumber;

	// Object 分割
	GameObject[] gPointNumber;

	void Awake() {
		// 変数
		POSITION_POINT_NUMBER = new Vector3[] {
			new Vector3( 0.00f, 0f, 0f)
			, new Vector3(-0.18f, 0f, 0f)
			, new Vector3(-0.36f, 0f, 0f)
			, new Vector3(-0.49f, 0f, 0f)
			, new Vector3(-0.67f, 0f, 0f)
			, new Vector3(-0.85f, 0f, 0f)
			, new Vector3(-1.03f, 0f, 0f)
			, new Vector3(-1.16f, 0f, 0f)
			, new Vector3(-1.34f, 0f, 0f)
		};

		gPointNumber = new GameObject[ITEM_POINT_NUMBER];
		for(int i = 0; i < ITEM_POINT_NUMBER; i++) {
			gPointNumber[i] = Instantiate(prePointNumber) as GameObject;
			gPointNumber[i].transform.parent		= this.transform;
			gPointNumber[i].transform.localPosition = POSITION_POINT_NUMBER[i];
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	// Setter
	void setData(int p) {
		int wNum	= 0;
		int wTotal	= p;

		// 表示処理
		if(wTotal == 0) {
			for(int i = 0; i < ITEM_POINT_NUMBER; i++) {
				if(i > 6) {
					gPointNumber[i].GetComponent<Renderer>().enabled = false;
				} else if(i == 3) {
					gPointNumber[i].SendMessage("setImage", NUMBER_COMMA);
					gPointNumber[i].GetComponent<Renderer>().enabled = true;
				} else {
					gPointNumber[i].SendMessage("setImage", NUMBER_HYPHEN);
					gPointNumber[i].GetComponent<Renderer>().enabled = true;
				}
			}
		} else {
			for(int i = 0; i < ITEM_POINT_NUMBER; i++) {
				// Once the digits run out, the remaining slots are hidden, commas included. For
				// example, p = 1234 shows 4, 3 and 2 in slots 0 to 2, a comma in slot 3 and 1 in
				// slot 4, with slots 5 to 8 hidden. p = 123 also hides slot 3.
				if(wTotal == 0) {
					gPointNumber[i].GetComponent<Renderer>().enabled = false;
				} else {
					// A comma slot consumes no digit, so wTotal is divided only on digit slots.
					if(i == 3 || i == 7) {
						gPointNumber[i].SendMessage("setImage", NUMBER_COMMA);
					} else {
						wNum = wTotal % 10;
						wTotal /= 10;
						gPointNumber[i].SendMessage("setImage", wNum);
					}
					gPointNumber[i].GetComponent<Renderer>().enabled = true;
				}
			}
		}
	}
}
