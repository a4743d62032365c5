using UnityEngine;

//public class common definition
public class CommonConst {

	//method to display
	public const int OFF = 0;
	/// <summary>
	/// Also used as the "unlocked" and "opening seen" flags in the save data.
	/// </summary>
	public const int ON = 1;

	//scene to be displayed
	public const int SCENE_TITLE = 0;
	/// <summary>
	/// Compared against CommonData.currentscreen.
	/// </summary>
	public const int SCENE_OPENING = 1;
	public const int SCENE_MENU = 2;
	public const int SCENE_GAME = 3;

	//num of item card
	public const int ITEM_CARD = 4;

	//num of food recipe card
	public const int ITEM_CARD_FOOD = 6;

	//gameend condition
	public const int GAMEEND_NONE = 0;			//normal
	/// <summary>
	/// These are the values of MainDataGame.endresult. Only SUCCESS, HISCORE and FAILURE lead to a
	/// save in CommonData.saveGame.
	/// </summary>
	public const int GAMEEND_SUCCESS = 1;		//success
	public const int GAMEEND_HISCORE = 2;		//success hiiscore
	public const int GAMEEND_FAILURE = 3;		//failure
	public const int GAMEEND_RETMENU = 4;		//return menu
	public const int GAMEEND_RESTART = 5;		//return play one more
}
