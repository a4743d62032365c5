/*
 * Draws a stage frame using image WAKU_NORMAL or WAKU_SELECT, with a StageSweet child. init resets
 * the frame to normal and converts the stage's sweet value into a child image index with getSweet.
 */
using UnityEngine;

// ＳｔａｇｅＳｗｅｅｔＷａｋｕ
public class MenuStageSweetWaku : ImageMonoBehaviour {

	const int WAKU_NORMAL		= 0;
	const int WAKU_SELECT		= 1;

	GameObject gSweet;

	void Awake() {
		base.Awake();

		gSweet = transform.Find("StageSweet").gameObject;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void init(int sweet) {
		setWakuNormal();
		gSweet.SendMessage("setImage", getSweet(sweet));
	}

	// Function
	void setWakuNormal() {
		setImage(WAKU_NORMAL);
	}

	void setWakuSelect() {
		setImage(WAKU_SELECT);
	}

	/// <summary>
	/// Values up to 5 map to sweet - 1, so 1 becomes 0. Higher values map to sweet - 7, so 12
	/// becomes 5 and 13 becomes 6.
	/// </summary>
	int getSweet(int sweet) {
		if(sweet <= 5) {
			return sweet - 1;
		}

		return sweet - 12 + 5;
	}
}
