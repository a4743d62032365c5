/*
 * Shows the time limit with four sprite slots placed 0.27 apart from left to right. setData fills
 * the slots in order. Only slot 0 depends on time: it gets time / 60 - 4. Slot 1 always gets image
 * 6, and slots 2 and 3 always get image 0.
 */
using UnityEngine;

// ＳｔａｇｅＬｉｍｉｔ
public class MenuStageLimit : MonoBehaviour {

	const int ITEM_LIMIT_NUMBER		= 4;

	Vector3[] POSITION_LIMIT_NUMBER;

	public GameObject	preLimitNumber;

	// Object 分割
	GameObject[] gLimitNumber;

	/// <summary>
	/// This is kept as a field but is used only inside setImageNumber, which resets it on each
	/// call.
	/// </summary>
	int number;

	void Awake() {
		// 変数
		POSITION_LIMIT_NUMBER = new Vector3[] {
			new Vector3( 0.00f, 0f, 0f),
			new Vector3( 0.27f, 0f, 0f),
			new Vector3( 0.54f, 0f, 0f),
			new Vector3( 0.81f, 0f, 0f)
		};

		gLimitNumber = new GameObject[ITEM_LIMIT_NUMBER];
		for(int i = 0; i < ITEM_LIMIT_NUMBER; i++) {
			gLimitNumber[i] = Instantiate(preLimitNumber) as GameObject;
			gLimitNumber[i].transform.parent		= this.transform;
			gLimitNumber[i].transform.localPosition	= POSITION_LIMIT_NUMBER[i];
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	// Setter
	void setData(int time) {
		// 数値上下画像のセット
		for(int i = 0; i < ITEM_LIMIT_NUMBER; i++) {
			setImageNumber(i, gLimitNumber[i], time);
		}
	}

	// 数値上下画像自体のセット
	void setImageNumber(int i, GameObject g, int time) {
		number = 0;

		switch(i) {
			case 0:		// 12(10)の位
				// Integer division is used. For example, time 300 gives 300 / 60 = 5, and 5 - 4 =
				// 1, so slot 0 gets image 1.
				number = time / 60 - 4;
				break;
			case 1:		// 12(10)の位につく[’]
				number = 6;
				break;
			case 2:		// 6(10)の位
			case 3:		// 1の位
				number = 0;
				break;
			default:
				break;
		}
		g.SendMessage("setImage", number);

	}
}
