/*
 * Draws the high score or target value as up to nine digits, right to left and without commas.
 * setScoreOver switches every digit to a second image set and redraws the stored value.
 */
using UnityEngine;

/// <summary>
/// ゲーム ハイスコア ポイント
/// </summary>
public class GameScoreHiPoint : MonoBehaviour {
	
	private const int ITEM_HISCORE_POINT = 9;

	private readonly Vector3[] POSITION_HISCORE_NUMBER = new Vector3[ITEM_HISCORE_POINT] {
		new Vector3(0.00f, 0.00f, 0.0f),
		new Vector3(-0.09f, 0.00f, 0.0f),
		new Vector3(-0.18f, 0.00f, 0.0f),
		new Vector3(-0.27f, 0.00f, 0.0f),
		new Vector3(-0.36f, 0.00f, 0.0f),
		new Vector3(-0.45f, 0.00f, 0.0f),
		new Vector3(-0.54f, 0.00f, 0.0f),
		new Vector3(-0.63f, 0.00f, 0.0f),
		new Vector3(-0.72f, 0.00f, 0.0f)
	};

	// Prefab
	public GameObject preScoreHiPoint = null;

	/// <summary>
	/// Once set, this stays true, so later setScore calls also use the second image set.
	/// </summary>
	private bool bOver;
	private int hiScore;
	private GameObject[] gScoreHiPoint = null;
	
	// Use this for initialization
	void Awake () {

		// ハイスコア
		gScoreHiPoint = new GameObject[ITEM_HISCORE_POINT];
		for(int i=0; i<ITEM_HISCORE_POINT; i++) {
			gScoreHiPoint[i] = Instantiate(preScoreHiPoint) as GameObject;
			gScoreHiPoint[i].transform.parent = transform;
			gScoreHiPoint[i].transform.localPosition = POSITION_HISCORE_NUMBER[i];
		}
		bOver = false;
		hiScore = 0;
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	private void setScore(int s) {
		hiScore = s;
		setHiScore(hiScore);
	}

	private void setScoreOver() {
		bOver = true;
		setHiScore(hiScore);
	}
	
	private void setHiScore(int s) {
		int wSuji = s;
		int wKeta = 0;
		for(int i=0; i<ITEM_HISCORE_POINT; i++) {
			// A value of 0 hides all slots; otherwise the slots past the highest digit are hidden.
			if(wSuji == 0) {
				gScoreHiPoint[i].GetComponent<Renderer>().enabled = false; // 何も表示しない
			}
			else {
				wKeta = wSuji % 10;
				wSuji /= 10;
				if(bOver) {
					// Offsets into the second image set: with 4321 after setScoreOver, slots 0 to
					// 3 get images 11, 12, 13 and 14.
					wKeta += 10;
				}
				gScoreHiPoint[i].SendMessage("setImage",wKeta);
				gScoreHiPoint[i].GetComponent<Renderer>().enabled = true;
			}
		}
	}
	
}
