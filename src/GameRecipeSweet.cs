using System;
using UnityEngine;

/// <summary>
/// ゲーム レシピ お菓子
/// </summary>
public class GameRecipeSweet : MonoBehaviour {
	
	private const int ORDER_RECIPE_SWEET = 101;

	// Prefab
	public GameObject preGameSweet = null;

	// Game Object
	private GameObject gGameSweet = null;
	
	// Use this for initialization
	void Awake () {
		// Sweet
		gGameSweet = Instantiate(preGameSweet) as GameObject;
		// Placed at the parent's origin with a fixed sorting order so the dish is drawn above the
		// card.
		gGameSweet.transform.parent = transform;
		gGameSweet.transform.localPosition = new Vector3 (0, 0, 0);
		//SortingOrder
		gGameSweet.GetComponent<Renderer>().sortingOrder = ORDER_RECIPE_SWEET; 
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	// food Number
	private void setFood(int food) {
		// Image index is the food id as sent, unlike the name which uses food-1.
		gGameSweet.SendMessage("setImage",food);
	}
	
	private void setEnabled(bool b) {
		gGameSweet.GetComponent<Renderer>().enabled = b;
	}
}
