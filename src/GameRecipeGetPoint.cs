/*
 * Counts a card's gained points up from zero and draws them as digits with thousands commas beside
 * a label. turnHalf sets the target and starts the count, Update advances it each frame through
 * setPointPlus, stop and restart pause and resume it, sync jumps straight to the target, and turn
 * hides everything.
 */
using System;
using UnityEngine;

/// <summary>
/// ゲーム レシピ 獲得ポイント
/// </summary>
public class GameRecipeGetPoint : MonoBehaviour {

	/// <summary>
	/// Nominal duration, in milliseconds, of a full count from zero to the target.
	/// </summary>
	private int POINT_TIME = 1500;
	/// <summary>
	/// Nine slots hold seven digits plus commas at slots 3 and 7, so values up to 9,999,999 can be
	/// drawn.
	/// </summary>
	private const int ITEM_GET_POINT = 9;
	private const int NUMBER_COMMA = 10;

	private readonly Vector3[] POSITION_GET_POINT = new Vector3[ITEM_GET_POINT] {
		new Vector3(0.00f, 0.00f, 0.0f),
		new Vector3(-0.08f, 0.00f, 0.0f),
		new Vector3(-0.16f, 0.00f, 0.0f),
		new Vector3(-0.20f, 0.00f, 0.0f),
		new Vector3(-0.28f, 0.00f, 0.0f),
		new Vector3(-0.36f, 0.00f, 0.0f),
		new Vector3(-0.44f, 0.00f, 0.0f),
		new Vector3(-0.48f, 0.00f, 0.0f),
		new Vector3(-0.56f, 0.00f, 0.0f)
	};

	// Prefab
	public GameObject prePointNumber = null;

	// Game Object
	private GameObject[] gPointNumber = null;
	private GameObject gGetPt = null;

	//-------------------------

	private int point;
	private int bPoint;
	private int dispPoint;
	private int diffPoint;
	private bool bPointPlus;
	private int time;
	private int bTime;
	private int wSuji;
	private int wKeta;

	//-------------------------

	// Use this for initialization
	void Awake () {
		// Recipe Point
		gPointNumber = new GameObject[ITEM_GET_POINT];
		for(int i=0; i<ITEM_GET_POINT; i++) {
			gPointNumber[i] = Instantiate(prePointNumber) as GameObject;
			gPointNumber[i].transform.parent = transform;
			gPointNumber[i].transform.localPosition = POSITION_GET_POINT[i];
		}
		gGetPt = transform.Find("RecipeGetPt").gameObject;
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(bPointPlus) {
			setPointPlus();
		}
	}

	// ----- preGame

	private void sync() {
		if(dispPoint != point) {
			dispPoint = point;
			setPoint(dispPoint);
			bPointPlus = false;
		}
	}

	private void turn() {
		bPointPlus = false;
		setEnabled(false);
	}

	private void turnHalf(int p) {
		point = p;
		dispPoint = 0;
		bPointPlus = true;
		bTime = (int)(Time.time * 1000);
	}

	private void stop() {
		bPointPlus = false;
	}

	private void restart() {
		bPointPlus = true;
		// Resetting the timestamp keeps the paused time out of the next step.
		bTime = (int)(Time.time * 1000);
	}

	//--------------------------------------------------

	private void setEnabled(bool b) {
		for(int i=0; i<ITEM_GET_POINT; i++) {
			gPointNumber[i].GetComponent<Renderer>().enabled = false;
		}
		gGetPt.GetComponent<Renderer>().enabled = false;
	}

	/// <summary>
	/// Fills slots from the right, lowest digit first: 12345 gives 5, 4, 3, a comma, 2, 1 and then
	/// hides the rest, reading 12,345; once the digits run out, no comma is drawn.
	/// </summary>
	private void setPoint(int p) {
		wSuji = p;
		wKeta = 0;
		for(int i=0; i<ITEM_GET_POINT; i++) {
			if(wSuji == 0) {
				gPointNumber[i].GetComponent<Renderer>().enabled = false;
			}
			else {
				if(i == 3 || i == 7) {
					gPointNumber[i].SendMessage("setImage",NUMBER_COMMA);
				}
				else {
					wKeta = wSuji % 10;
					wSuji /= 10;
					gPointNumber[i].SendMessage("setImage",wKeta);
				}
				gPointNumber[i].GetComponent<Renderer>().enabled = true;
			}
		}
		gGetPt.GetComponent<Renderer>().enabled = true;
	}

	private void setPointPlus() {
		if(dispPoint == point) {
			bPointPlus = false;
			return;
		}

		time = (int)(Time.time * 1000);
		// Each step adds the elapsed share of POINT_TIME times the target, scaled by 10000 for
		// integer math, plus 1 so the count always advances: target 3000 with 16 ms elapsed gives
		// 160000/1500 = 106, then 106*3000/10000 = 31, plus 1 = 32.
		diffPoint = ((time - bTime) * 10000 / POINT_TIME * point / 10000) + 1;
		bTime = time;
		bPoint = dispPoint;
		dispPoint += diffPoint;
		if(dispPoint >= point) {
			dispPoint = point;
		}
		if(bPoint != dispPoint) {
			setPoint(dispPoint);
		}
	}
}
