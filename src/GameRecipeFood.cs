/*
 * Lays out a grid of ingredient frames for one recipe card and keeps their look in step with a
 * StatusCard. Awake clones one frame per slot. setInitFood must run before turn or turnHalf, since
 * card stays null until then. Each frame shows an empty, unstocked or stocked image, and either
 * the ingredient or a question mark depending on the display flag.
 */
using UnityEngine;


/// <summary>
/// ゲーム レシピ 食材
/// </summary>
public class GameRecipeFood : MonoBehaviour {
	
	// Prefab
	public GameObject preFoodWaku = null;

	private StatusCard card = null;

	// foodwaku
	private const int WAKU_NOSTOCK = 0;
	private const int WAKU_STOCK = 1;
	private const int WAKU_NONE = 2;

	/// <summary>
	/// Two rows of three, 0.34 apart; the array length is CommonConst.ITEM_CARD_FOOD, so this only
	/// compiles while that constant equals the six entries listed.
	/// </summary>
	private readonly Vector3[] POSITION_FOOD_WAKU = new Vector3[CommonConst.ITEM_CARD_FOOD] {
		new Vector3(0.00f, 0.00f, 0.0f),
		new Vector3(0.34f, 0.00f, 0.0f),
		new Vector3(0.68f, 0.00f, 0.0f),
		new Vector3(0.00f,-0.34f, 0.0f),
		new Vector3(0.34f,-0.34f, 0.0f),
		new Vector3(0.68f,-0.34f, 0.0f)
	};

	/// <summary>
	/// Never assigned in this class, so it keeps 0, the WAKU_NOSTOCK image.
	/// </summary>
	private int nostock;
	private GameObject[] gFoodWaku = null;
	/// <summary>
	/// A copy of card.display taken in setInitFood, so that turnHalf can tell when the card has
	/// changed from hidden to shown.
	/// </summary>
	private bool display;
	
	// Use this for initialization
	void Awake () {

		// Recipe foodwaku
		gFoodWaku = new GameObject[CommonConst.ITEM_CARD_FOOD];
		for(int i=0; i<CommonConst.ITEM_CARD_FOOD; i++) {
			gFoodWaku[i] = Instantiate(preFoodWaku) as GameObject;
			gFoodWaku[i].transform.parent = transform;
			gFoodWaku[i].transform.localPosition = POSITION_FOOD_WAKU[i];
		}
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	private void setInitFood(StatusCard c) {
		card = c;
		display = card.display;
		setInitFoodWaku();
		setFood();
	}

	private void setInitFoodWaku() {
		int j = 0;
		for(int i=0; i<CommonConst.ITEM_CARD_FOOD; i++) {
			if(card.food[i] == GameConst.FOOD_NONE) {
				gFoodWaku[i].SendMessage("setImage",WAKU_NONE);
				gFoodWaku[i].SendMessage("setFood",j);
			}
			else {
				gFoodWaku[i].SendMessage("setImage",nostock);
				if(!display) {
					// The question mark is shown instead of the ingredient.
					gFoodWaku[i].SendMessage("setFood",GameConst.FOOD_HATENA);
				}
			}
		}
	}

	private void setFood() {
		for(int i=0; i<CommonConst.ITEM_CARD_FOOD; i++) {
			if((card.food[i] > 0) && display) {
				gFoodWaku[i].SendMessage("setFood",card.food[i]);
			}
		}
	}

	private void turn() {
		// A cooked card draws every filled slot as stocked; otherwise each slot follows its
		// card.foodstock flag.
		if(card.cook > 0) {
			for(int i=0; i<CommonConst.ITEM_CARD_FOOD; i++) {
				if(card.food[i] > 0) {
					gFoodWaku[i].SendMessage("setImage",WAKU_STOCK);
				}
			}
		}
		else {
			setFoodWaku();
		}
	}

	private void turnHalf() {
		if(card.cook > 0) {
			setFoodWaku();
			// Reveals the ingredients at most once, because the copy is updated before setFood and
			// later calls then skip this branch.
			if(!display && card.display) {
				display = card.display;
				setFood();
			}
		}
	}

	private void setFoodWaku() {
		for(int i=0; i<CommonConst.ITEM_CARD_FOOD; i++) {
			if(card.food[i] > 0) {
				if(card.foodstock[i]) {
					gFoodWaku[i].SendMessage("setImage",WAKU_STOCK);
				}
				else {
					gFoodWaku[i].SendMessage("setImage",nostock);
				}
			}
		}
	}

	private void setEnabled(bool b) {
		for(int i=0; i<CommonConst.ITEM_CARD_FOOD; i++) {
			gFoodWaku[i].SendMessage("setEnabled",b);
		}
	}
}
