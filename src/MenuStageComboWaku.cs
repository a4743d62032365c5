/*
 * Draws a frame that has a StageComboFood child. setNoFood shows frame image WAKU_NO and hides the
 * child. setFood shows frame image WAKU_FOOD and gives the child image food - 1. Awake runs the
 * base Awake before it looks up the child.
 */
using UnityEngine;

// ＳｔａｇｅＣｏｍｂｏＷａｋｕ
public class MenuStageComboWaku : ImageMonoBehaviour {

	const int WAKU_NO		= 1;
	const int WAKU_FOOD		= 0;

	GameObject gComboFood;

	void Awake() {
		base.Awake();

		gComboFood = transform.Find("StageComboFood").gameObject;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void setNoFood() {
		setImage(WAKU_NO);
		gComboFood.GetComponent<Renderer>().enabled = false;
	}

	void setFood(int food) {
		setImage(WAKU_FOOD);
		gComboFood.GetComponent<Renderer>().enabled = true;
		// Food values are one-based here, so food 1 selects child image 0.
		gComboFood.SendMessage("setImage", food - 1);
	}
}
