using UnityEngine;

/// <summary>
/// Cooking combo panel; hidden unless the combo is above 1.
/// </summary>
public class GameCookComboBonus : MonoBehaviour {

	private MainDataGame data;
	
	private GameObject gCookCombo;
	private GameObject gCookCount;

	// Use this for initialization
	void Awake () {

		gCookCombo = transform.Find("CookCombo").gameObject;
		gCookCount = transform.Find("CookCount").gameObject;

	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	// 初期化
	void init (MainDataGame d) {

		data = d;

		gCookCombo.SendMessage("init", data.cookcombo);
		gCookCount.SendMessage("init", data.cookcount);
	}

	// 数字
	void turnHalf () {
		// A combo of 0 or 1 is not a combo, so both digits are hidden instead of shown.
		if (data.cookcombo > 1) {
			gCookCombo.SendMessage("turnHalf", data.cookcombo);
			gCookCount.SendMessage("turnHalf", data.cookcount);
		} else {
			gCookCombo.SendMessage("setEnabled", false);
			gCookCount.SendMessage("setEnabled", false);
		}
	}

}
