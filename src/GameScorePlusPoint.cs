/*
 * Draws a bonus as a plus sign followed by its digits. setScorePlus first moves this whole object
 * to an x position chosen by the digit count. It then fills slots from the right, lowest digit
 * first, and puts the plus in the slot after the highest digit; init and turn hide every slot.
 */
using System;
using UnityEngine;

/// <summary>
/// ゲーム スコア ポイント 加算
/// </summary>
public class GameScorePlusPoint : MonoBehaviour {

	/// <summary>
	/// Ten slots hold up to nine digits plus the sign.
	/// </summary>
	private const int ITEM_SCORE_PLUS = 10;
	private const int NUMBER_PLUS = 10;

	/// <summary>
	/// Position of the whole object, indexed by digit count minus one, moving right by 0.06 for
	/// each extra digit.
	/// </summary>
	private readonly Vector3[] POSITION_SCORE_PLUS = new Vector3[ITEM_SCORE_PLUS] {
		new Vector3(6.94f, -0.18f, 0.0f),
		new Vector3(7.00f, -0.18f, 0.0f),
		new Vector3(7.06f, -0.18f, 0.0f),
		new Vector3(7.12f, -0.18f, 0.0f),
		new Vector3(7.18f, -0.18f, 0.0f),
		new Vector3(7.24f, -0.18f, 0.0f),
		new Vector3(7.30f, -0.18f, 0.0f),
		new Vector3(7.36f, -0.18f, 0.0f),
		new Vector3(7.42f, -0.18f, 0.0f),
		new Vector3(7.48f, -0.18f, 0.0f)
	};
	
	private readonly Vector3[] POSITION_SCORE_NUMBER = new Vector3[ITEM_SCORE_PLUS] {
		new Vector3(0.00f, 0.00f, 0.0f),
		new Vector3(-0.13f, 0.00f, 0.0f),
		new Vector3(-0.26f, 0.00f, 0.0f),
		new Vector3(-0.39f, 0.00f, 0.0f),
		new Vector3(-0.52f, 0.00f, 0.0f),
		new Vector3(-0.65f, 0.00f, 0.0f),
		new Vector3(-0.78f, 0.00f, 0.0f),
		new Vector3(-0.91f, 0.00f, 0.0f),
		new Vector3(-1.04f, 0.00f, 0.0f),
		new Vector3(-1.17f, 0.00f, 0.0f)
	};

	// Prefab
	public GameObject preScorePlus = null;

	// Game Object
	private GameObject[] gScorePlus = null;

	private int wSuji;
	private int wKeta;
	private bool bPlus;

	// Use this for initialization
	void Awake () {

		// Score Plus
		gScorePlus = new GameObject[ITEM_SCORE_PLUS];
		for(int i=0; i<ITEM_SCORE_PLUS; i++) {
			gScorePlus[i] = Instantiate(preScorePlus) as GameObject;
			gScorePlus[i].transform.parent = transform;
			gScorePlus[i].transform.localPosition = POSITION_SCORE_NUMBER[i];
		}
	}
	
	// Use this for initialization
	void Start () {
	}

	//update
	void Update () {
	}

// ----- preGame

	private void init() {
		setEnabledFalse();
	}

	private void turn() {
		setEnabledFalse();
	}

	private void turnHalf(int s) {
		setScorePlus(s);
	}
	
	//--------------------------------------------------

	private void setEnabledFalse() {
		for(int i=0; i<ITEM_SCORE_PLUS; i++) {
			gScorePlus[i].GetComponent<Renderer>().enabled = false;
		}
	}

	private void setScorePlus(int s) {
		// 全体のx位置補正
		wSuji = s;
		wKeta = 0;
		// Counts digits by dividing until zero: 345 becomes 34, then 3, then 0, stopping at i=2
		// and using x 7.06; 0 or a single digit stops at i=0.
		for(int i=0; i<ITEM_SCORE_PLUS; i++) {
			wSuji /= 10;
			if(wSuji == 0) {
				transform.localPosition = POSITION_SCORE_PLUS[i];
				break;
			}
		}

		wSuji = s;
		// For 345, slots 0 to 2 get 5, 4 and 3, slot 3 gets the plus and the rest are hidden; for
		// 0, only the plus appears, in slot 0.
		bPlus = true;
		for(int i=0; i<ITEM_SCORE_PLUS; i++) {
			// 何も表示しない
			if(wSuji == 0) {
				if(bPlus) {
					bPlus = false; // 何回も+を入れない
					gScorePlus[i].SendMessage("setImage",NUMBER_PLUS);
					gScorePlus[i].GetComponent<Renderer>().enabled = true;
				}
				else {
					gScorePlus[i].GetComponent<Renderer>().enabled = false;
				}
			}
			else {
				wKeta = wSuji % 10;
				wSuji /= 10;
				gScorePlus[i].SendMessage("setImage",wKeta);
				gScorePlus[i].GetComponent<Renderer>().enabled = true;
			}
		}
	}

}
