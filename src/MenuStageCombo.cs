/*
 * Shows one food slot of the selected stage with its best combo. setIndex picks the slot, 0 to 3,
 * and must come before setData because index starts at 0.
 */
using UnityEngine;

public class MenuStageCombo : MonoBehaviour
{

	private GameObject gComboWaku;
	private GameObject gComboData;

	private int index;


	void Awake ()
	{
		gComboWaku = transform.Find ("StageComboWaku").gameObject;
		gComboData = transform.Find ("StageComboData").gameObject;

		index = 0;
	}

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	private void setIndex (int i)
	{
		index = i;
	}

	private void setData (MainDataMenu data)
	{
		int wFood = 0;

		// Slots 0 to 2 read middle1 to middle3 and slot 3 reads sweet. Any other index leaves
		// wFood at 0, so the slot gets setNoFood. The combo is read for the slot either way.
		switch (index) {
			case 0:
				wFood = data.fileStage [data.selectStage].middle1;
				break;
			case 1:
				wFood = data.fileStage [data.selectStage].middle2;
				break;
			case 2:
				wFood = data.fileStage [data.selectStage].middle3;
				break;
			case 3:
				wFood = data.fileStage [data.selectStage].sweet;
				break;
		}

		setSweetCombo (wFood, data.saveStage [data.selectStage].maxRecipeCombo [index]);
	}

	private void setSweetCombo (int food, int combo)
	{
		if (food == 0) {
			gComboWaku.SendMessage ("setNoFood");
			gComboData.SetActive (false);
		} else {
			gComboWaku.SendMessage ("setFood", food);
			gComboData.SetActive (true);
			gComboData.SendMessage ("setData", combo);
		}
	}
}
