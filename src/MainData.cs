using UnityEngine;

//play screen values that have no other name
public class MainData {

	//from this stage index on, GameManager plays the second bgm
	public const int STAGE_LIMIT_BGM = 5;

	//the recipe combo is shown only above this count
	public const int RECIPE_COMBO_IMAGE = 1;
}
