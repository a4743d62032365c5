using UnityEngine;

/// <summary>
/// ゲーム レシピ 食材枠
/// </summary>
public class GameRecipeFoodWaku : ImageMonoBehaviour {
	
	private GameObject gFood = null;
	private GameObject gHatena = null;
	
	// Use this for initialization
	void Awake () {
		base.Awake ();

		gFood = transform.Find("RecipeFoodData").gameObject;
		gHatena = transform.Find("RecipeFoodHatena").gameObject;
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	private void setFood(int f) {
		// -1 means hidden: the question mark shows and the food image is hidden; any other value
		// is a food image index.
		if(f != GameConst.FOOD_HATENA) {
			gFood.SendMessage("setImage",f);
			gFood.GetComponent<Renderer>().enabled = true;
			gHatena.GetComponent<Renderer>().enabled = false;
		}
		else {
			gFood.GetComponent<Renderer>().enabled = false;
			gHatena.GetComponent<Renderer>().enabled = true;
		}
	}

	/// <summary>
	/// Shows or hides both layers together; setFood then decides which one stays visible.
	/// </summary>
	private void setEnabled(bool b) {
		gFood.GetComponent<Renderer>().enabled = b;
		gHatena.GetComponent<Renderer>().enabled = b;
	}
}
