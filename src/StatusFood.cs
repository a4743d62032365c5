/*
 * Holds one food slot's state, reset by clear. Each copy method moves only some fields, so the
 * fields it skips, such as check and tumble, keep their old values on the target.
 */
using UnityEngine;

public class StatusFood {
	public int food; // GameConst.FOOD_NONE ... 
	public int current;
	public int after;
	public int card;
	public bool check;
	public bool cook;
	public bool tumble;

	public StatusFood() {
		clear();
	}

	public void clear() {
		food		= GameConst.FOOD_NONE;
		current		= 0;
		after		= 0;
		card		= 0;
		check		= false;
		cook		= false;
		tumble		= false;
	}

	/// <summary>
	/// after and cook are not copied here.
	/// </summary>
	public void copy(StatusFood fs) {
		food		= fs.food;
		current		= fs.current;
		card		= fs.card;
	}

	public void copyCookToMiddle(StatusFood fs) {
		food		= fs.food;
		current		= fs.current;
	}

	public void copyReturnStock(StatusFood fs) {
		food		= fs.food;
		card		= fs.card;
		cook		= fs.cook;
	}

	public void copyMiddleToNext(StatusFood fs) {
		food		= fs.food;
		current		= fs.current;
	}

	public void copyMiddle(StatusFood fs) {
		food		= fs.food;
		current		= fs.current;
		after		= fs.after;
	}
}
