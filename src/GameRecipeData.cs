/*
 * Drives one recipe card slot: it sets its own background image and relays each game phase to the
 * child objects found under it, reading the card at data.card[index]. setIndex and then init must
 * come first, because data stays null until init and every later message reads data.card[index]. A
 * card id of 0 marks an empty slot; init hides its content, and sync, turn, turnHalf, stop and
 * restart do nothing for it. turn hides the per-turn extras, and turnHalf brings them back
 * according to the card's cook, combo and turnPoint values.
 */
using UnityEngine;


/// <summary>
/// ゲーム データ
/// </summary>
public class GameRecipeData : ImageMonoBehaviour {
	
	// recipe
	private const int RECIPE_NONE   = 0;
	/// <summary>
	/// Image indices passed to setImage for this object's own background: the middle card, the
	/// sweet card at index 3, and the cooked overlay that turnHalf applies.
	/// </summary>
	private const int RECIPE_MIDDLE = 1;
	private const int RECIPE_SWEET  = 2;
	private const int RECIPE_COOK   = 3;

	private MainDataGame data = null;
	private int index = 0;

	// Game Object
	private GameObject gRecipeSweet = null;
	private GameObject gRecipeSweetName = null;
	private GameObject gRecipePoint = null;
	private GameObject gRecipeFood = null;
	private GameObject gRecipeCookCount = null;
	private GameObject gRecipeCombo = null;
	private GameObject gRecipeGetPoint = null;
	
	// Use this for initialization
	void Awake () {
		base.Awake ();

		// Transform.Find with a plain name looks only at direct children; if one is missing,
		// .gameObject throws here in Awake.
		gRecipeSweet = transform.Find("RecipeSweet").gameObject;
		gRecipeSweetName = transform.Find("RecipeSweetName").gameObject;
		gRecipePoint = transform.Find("RecipePoint").gameObject;
		gRecipeFood = transform.Find("RecipeFood").gameObject;
		gRecipeCookCount = transform.Find("RecipeCookCount").gameObject;
		gRecipeCombo = transform.Find("RecipeCombo").gameObject;
		gRecipeGetPoint = transform.Find("RecipeGetPoint").gameObject;
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	private void setIndex(int i) {
		index = i;
	}

	private void init(MainDataGame d) {
		data = d;
		setInitRecipeBack(data.card[index].id);
		setInitRecipe(data.card[index].id);
	}

	private void sync() {
		if(data.card[index].id > 0) {
			gRecipeGetPoint.SendMessage("sync");
		}
	}

	private void turn() {
		if(data.card[index].id > 0) {
			setInitRecipeBack(data.card[index].id);
			gRecipeFood.SendMessage("turn");
			gRecipeCookCount.SendMessage("setEnabled",false);
			gRecipeCombo.SendMessage("turn",data.card[index].comboanime);
			gRecipeGetPoint.SendMessage("turn");
		}
	}

	private void turnHalf() {
		if(data.card[index].id > 0) {
			gRecipeFood.SendMessage("turnHalf");
			// A cook count of 1 only switches the background; from 2 up the counter is shown too,
			// and GameRecipeCookCount picks image cook-2, so cook 3 gives image 1.
			if(data.card[index].cook > 0) {
				setImage(RECIPE_COOK);
			}
			if(data.card[index].cook > 1) {
				gRecipeCookCount.SendMessage("setCount",data.card[index].cook);
			}
			gRecipeCombo.SendMessage("turnHalf",data.card[index].combo);
			if(data.card[index].turnPoint > 0) {
				gRecipeGetPoint.SendMessage("turnHalf",data.card[index].turnPoint);
			}
		}
	}

	private void stop() {
		if(data.card[index].id > 0) {
			if(data.card[index].combo > MainData.RECIPE_COMBO_IMAGE) {
				gRecipeCombo.SendMessage("stop");
			}
			if(data.card[index].turnPoint > 0) {
				gRecipeGetPoint.SendMessage("stop");
			}
		}
	}

	private void restart() {
		if(data.card[index].id > 0) {
			if(data.card[index].combo > MainData.RECIPE_COMBO_IMAGE) {
				gRecipeCombo.SendMessage("restart");
			}
			if(data.card[index].turnPoint > 0) {
				gRecipeGetPoint.SendMessage("restart");
			}
		}
	}

	//--------------------------------------------------

	private void setInitRecipeBack(int food) {
		if(food == 0) {
			setImage(RECIPE_NONE);
		}
		else if(index == 3) {
			setImage(RECIPE_SWEET);
		}
		else {
			setImage(RECIPE_MIDDLE);
		}
	}

	private void setInitRecipe(int food) {
		if(food == 0) {
			gRecipeSweet.SendMessage("setEnabled",false);
			gRecipeSweetName.SendMessage("setEnabled",false);
			gRecipePoint.SendMessage("setEnabled",false);
			gRecipeFood.SendMessage("setEnabled",false);
		}
		else {
			// The point digits are not switched on in this branch; GameRecipePoint.setPoint turns
			// on each slot that it fills.
			gRecipeSweet.SendMessage("setEnabled",true);
			gRecipeSweetName.SendMessage("setEnabled",true);
			gRecipeFood.SendMessage("setEnabled",true);
			gRecipeSweet.SendMessage("setFood",food);
			// The sweet image takes the food id as it is, while its name image takes food-1, so
			// food 1 uses name image 0.
			gRecipeSweetName.SendMessage("setImage",food-1);
			gRecipePoint.SendMessage("setPoint",data.card[index].point);
			gRecipeFood.SendMessage("setInitFood",data.card[index]);
		}
		// Hidden for empty and filled cards alike; turnHalf later shows the counter and the gained
		// points as the card's values require.
		gRecipeCookCount.SendMessage("setEnabled",false);
		gRecipeCombo.SendMessage("setEnabled",false);
		gRecipeGetPoint.SendMessage("setEnabled",false);
	}
}
