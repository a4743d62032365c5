/*
 * Holds one recipe card: its foods, a cooked flag and a stocked flag for each food, and its point,
 * cook count and combo counters.
 */
using UnityEngine;

public class StatusCard {
	public int id;
	public int point;
	public int[] food;
	public bool[] foodcook;
	public bool[] foodstock;
	public int cook;
	public bool display;
	public int turnPoint;
	public int combo;
	public int maxcombo;
	public int comboanime;

	bool ret;

	public StatusCard() {
		id			= 0;
		point		= 0;
		food		= new int[CommonConst.ITEM_CARD_FOOD];
		foodcook	= new bool[CommonConst.ITEM_CARD_FOOD];
		foodstock	= new bool[CommonConst.ITEM_CARD_FOOD];
		for (int i = 0; i < CommonConst.ITEM_CARD_FOOD; i++) {
			food[i] = GameConst.FOOD_NONE;
			foodcook[i] = false;
			foodstock[i] = false;
		}
		cook		= 0;
		display		= false;
		turnPoint	= 0;
		combo		= 0;
		comboanime	= 0;
		maxcombo	= 0;
		ret			= false;
	}

	public void setTurnPoint() {
		// The turn's score is the product of the three: point 10, cook 2 and combo 3 give 60, and
		// a zero in any of them gives 0.
		turnPoint = point * cook * combo;
	}

	public void clearTurn() {
		cook		= 0;
		turnPoint	= 0;
	}

	/// <summary>
	/// A card counts as cooked when every non-empty food slot is flagged; a card whose slots are
	/// all FOOD_NONE also counts as cooked.
	/// </summary>
	public bool isCook() {
		ret = true;
		for (int i = 0; i < CommonConst.ITEM_CARD_FOOD; i++) {
			if (food[i] != GameConst.FOOD_NONE && !foodcook[i]) {
				ret = false;
				break;
			}
		}
		return ret;
	}

	public void clearFoodCook() {
		for (int i = 0; i < CommonConst.ITEM_CARD_FOOD; i++) {
			foodcook[i]		= false;
		}
	}

	/// <summary>
	/// combo is capped at MAX_RECIPE_COMBO but comboanime has no cap; maxcombo follows the capped
	/// value.
	/// </summary>
	public void plusCombo() {
		combo++;
		comboanime++;
		if (combo > GameConst.MAX_RECIPE_COMBO) {
			combo = GameConst.MAX_RECIPE_COMBO;
		}
		if (maxcombo < combo) {
			maxcombo = combo;
		}
	}
}
