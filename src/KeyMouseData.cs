/*
 * Shared input state: nine key states indexed by KeyAction's KEY_ constants, plus mouse movement
 * and arrow use flags.
 */
using UnityEngine;

//component key data
public class KeyMouseData {

	private const int ITEM_KEY = 9;

	public int[] key;
	public bool mouseMove;
	public bool keyArrowPress;

	public KeyMouseData() {
		key = new int[ITEM_KEY];
		mouseMove = false;
		keyArrowPress = false;
	}
}
