/*
 * Parses one line of the decrypted food resource into an id, a point value and six food values,
 * each a fixed-width run of digits.
 */
using UnityEngine;

//save food card data component
public class DataFileFood {
	public int id;
	public int point;
	public int[] food;


	public DataFileFood() {
		id = 0;
		point = 0;
		food = new int[CommonConst.ITEM_CARD_FOOD];
		for(var i = 0; i < food.Length; i ++) {
			food[i] = CommonConst.OFF;
		}
	}

	public bool setData(string line) {
		string s = null;

		try {
			// Layout: 3-digit id, 9-digit point, then 18 characters as six 3-digit values. Returns
			// true on any short or non-numeric field, possibly with some fields already set.
			id = int.Parse(line.Substring(0, 3));
			point = int.Parse(line.Substring(3, 9));
			s = line.Substring(12, 18);
			for(var i = 0; i < food.Length; i++) {
				food[i] = int.Parse(s.Substring(i * 3, 3));
			}
		}
		catch {
			return true;
		}
		return false;
	}
}
