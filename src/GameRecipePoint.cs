/*
 * Draws a card's point value as up to seven digits with thousands commas, using nine number
 * objects cloned in Awake.
 */
using System;
using UnityEngine;

/// <summary>
/// ゲーム レシピ ポイント
/// </summary>
public class GameRecipePoint : MonoBehaviour {

	private const int ITEM_RECIPE_POINT = 9;
	private const int NUMBER_COMMA = 10;

	/// <summary>
	/// Digits sit 0.08 apart, with a 0.04 gap where a comma slot falls.
	/// </summary>
	private readonly Vector3[] POSITION_RECIPE_POINT = new Vector3[ITEM_RECIPE_POINT] {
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
	public GameObject preRecipePoint = null;

	// Game Object
	private GameObject[] gRecipePoint = null;
	
	// Use this for initialization
	void Awake () {
		// Recipe Point
		gRecipePoint = new GameObject[ITEM_RECIPE_POINT];
		for(int i=0; i<ITEM_RECIPE_POINT; i++) {
			gRecipePoint[i] = Instantiate(preRecipePoint) as GameObject;
			gRecipePoint[i].transform.parent = transform;
			gRecipePoint[i].transform.localPosition = POSITION_RECIPE_POINT[i];
		}
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	private void setEnabled(bool b) {
		for(int i=0; i<ITEM_RECIPE_POINT; i++) {
			gRecipePoint[i].GetComponent<Renderer>().enabled = b;
		}
	}
	
	/// <summary>
	/// Works from the right, lowest digit first: 1500 gives 0, 0, 5, a comma and 1, then hides the
	/// rest, so it reads 1,500; a value of 0 hides every slot.
	/// </summary>
	private void setPoint(int p) {
		int wSuji = p;
		int wKeta = 0;
		for(int i=0; i<ITEM_RECIPE_POINT; i++) {
			// Slots past the highest digit are hidden, so no leading zeros or dangling comma
			// appear.
			if(wSuji == 0) {
				gRecipePoint[i].GetComponent<Renderer>().enabled = false; // 何も表示しない
			}
			else {
				if(i == 3 || i == 7) { // comma
					gRecipePoint[i].SendMessage("setImage",NUMBER_COMMA);
				}
				else {
					// Each digit slot takes the lowest remaining digit.
					wKeta = wSuji % 10;
					wSuji /= 10;
					gRecipePoint[i].SendMessage("setImage",wKeta);
				}
				gRecipePoint[i].GetComponent<Renderer>().enabled = true;
			}
		}
	}
}
