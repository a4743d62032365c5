using UnityEngine;

/// <summary>
/// A recipe card with up to six foods; NONE marks an empty slot.
/// </summary>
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
		food		= new int[6];
		foodcook	= new bool[6];
		foodstock	= new bool[6];
		for (int i = 0; i < 6; i++) {
			food[i] = 0;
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
		// Zero whenever cook or combo is zero; for example point 10, cook 2, combo 3 gives 60.
		turnPoint = point * cook * combo;
	}

	public void clearTurn() {
		cook		= 0;
		turnPoint	= 0;
	}

	/// <summary>
	/// True when every non-empty slot is cooked, which includes a card with no food at all.
	/// </summary>
	public bool isCook() {
		ret = true;
		for (int i = 0; i < 6; i++) {
			if (food[i]	!= GameConst.FOOD_NONE && !foodcook[i]) {
				ret = false;
				break;
			}
		}
		return ret;
	}

	public void clearFoodCook() {
		for (int i = 0; i < 6; i++) {
			foodcook[i]		= false;
		}
	}

	/// <summary>
	/// combo is capped at 99 but comboanime has no cap; maxcombo follows the capped value.
	/// </summary>
	public void plusCombo() {
		combo++;
		comboanime++;
		if (combo > 99) {
			combo = 99;
		}
		if (maxcombo < combo) {
			maxcombo = combo;
		}
	}
}
